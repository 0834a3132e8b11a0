namespace RenviNor
{
    /// <summary>
    /// Mail show type (nShowType).
    /// </summary>
    public enum MailTag
    {
        MAIL_TAG_PAID = 1
    }
}

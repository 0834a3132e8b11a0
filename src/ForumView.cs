/// <summary>
/// The game's forum, opened from the settings in the platform's browser.
/// </summary>
public class ForumView
{
    const string ForumUrl = "http://game.publisher.example/bbs/";

    public static void Show()
    {
        Apollo.IApolloCommonService service = Apollo.IApollo.Instance.GetService(Apollo.ApolloServiceEnum.COMMON) as Apollo.IApolloCommonService;
        service.OpenUrl(ForumUrl);
    }
}

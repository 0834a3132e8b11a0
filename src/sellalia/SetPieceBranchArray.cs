namespace sellalia
{
    /// <summary>The variations that start at one round, in the order they were added.</summary>
    public class SetPieceBranchArray : vector<SetPieceBranch>
    {
    }
}

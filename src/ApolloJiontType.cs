/// <summary>
/// Kind of an invite (showtype): 1 live, 2 watching, 3 chess book, 10 friend game.
/// </summary>
public enum ApolloJiontType
{
    Live = 1,
    Viewing = 2,
    ShowApollo = 3,
    Friend = 10
}

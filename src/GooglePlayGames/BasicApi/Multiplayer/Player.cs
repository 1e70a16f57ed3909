/*
 * Multiplayer player profile whose internal constructor only forwards name, ID and avatar URL to
 * the base.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Player : PlayGamesUserProfile
    {
        internal Player(string displayName, string playerId, string avatarUrl)
            : base(displayName, playerId, avatarUrl)
        {

        }
    }
}

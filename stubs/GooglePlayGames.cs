// Stand-in for the Google Play Games plugin's user profile (GooglePlayGames): it keeps what it is given.
namespace GooglePlayGames
{
	public class PlayGamesUserProfile
	{
		public string userName { get; private set; }
		public string id { get; private set; }
		public string AvatarURL { get; private set; }

		protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
		{
			userName = displayName;
			id = playerId;
			AvatarURL = avatarUrl;
		}
	}
}

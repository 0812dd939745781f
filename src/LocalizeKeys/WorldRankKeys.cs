/*
 * Holds one constant, worldRank, which reads friend_world.
 */
namespace LocalizeKeys{
	public class WorldRankKeys{
		public const string worldRank="friend_world";
	}
}

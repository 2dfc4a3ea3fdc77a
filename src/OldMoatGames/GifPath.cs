/*
 * Lists three path choices named after Unity's built-in storage folders.
 */
namespace OldMoatGames
{
	public enum GifPath
	{
		StreamingAssetsPath,

		PersistentDataPath,

		TemporaryCachePath
	}
}

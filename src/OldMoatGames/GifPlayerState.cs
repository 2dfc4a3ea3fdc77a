/*
 * Lists six states a GIF player can be in, from preprocessing to disabled.
 */
namespace OldMoatGames
{
	public enum GifPlayerState
	{
		PreProcessing,

		Loading,

		Stopped,

		Playing,

		Error,

		Disabled
	}
}

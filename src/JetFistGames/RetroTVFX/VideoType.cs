/*
 * Lists six video signal types, from RF through VGA and VGAFast.
 */
namespace JetFistGames.RetroTVFX
{
	public enum VideoType
	{
		RF,

		Composite,

		SVideo,

		Component,

		VGA,

		VGAFast
	}
}

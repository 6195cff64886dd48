// Stand-ins for two packages that the scripts only import (CnControls and Unity's standard image
// effects): one empty type in each namespace, so that their using directives compile.
namespace CnControls
{
	public class CnControlsStandIn
	{
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class ImageEffectsStandIn
	{
	}
}

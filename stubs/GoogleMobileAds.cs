// Stand-in of two Google Mobile Ads types, not their code: bare types, since the game's scripts
// only name them and call none of their members.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

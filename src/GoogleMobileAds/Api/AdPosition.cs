/*
 * Where a Google Mobile Ads banner is placed: Top is 0 and Bottom is 1.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
	}
}

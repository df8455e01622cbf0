/*
 * Cloud save platforms; Total is last and equals their count, 3.
 */
namespace LorriTra
{
	public enum CloudPlatform
	{
		ICloud,
		GoogleCloud,
		Facebook,
		Total
	}
}

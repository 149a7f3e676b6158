// Stand-in for the DOTween library: the scripts import its namespace and call nothing of it.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}

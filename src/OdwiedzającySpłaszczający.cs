/*
 * Collects each visited employee into a list, in visit order.
 */
namespace Kompozyt10
{
	internal class OdwiedzającySpłaszczający : IOdwiedzający
	{
		public List<Pracownik> Pracownicy { get; private set; } = new List<Pracownik>();
		public void Odwiedź(Pracownik pracownik) => Pracownicy.Add(pracownik);
	}
}

/*
 * Prints each visited employee to the console in ToString form.
 */
namespace Kompozyt10
{
	internal class OdwiedzającyWyświetlającyInformacje : IOdwiedzający
	{
		public void Odwiedź(Pracownik pracownik)
		{
			Console.WriteLine(pracownik);
		}
	}
}

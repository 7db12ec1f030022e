/*
 * Builds a small hierarchy whose last link points back to the root. It then walks the hierarchy
 * twice with the printing visitor and several more times through the enumerator. Each walk reaches
 * the cycle and prints its message once.
 */
using System.Collections;

namespace Kompozyt10
{
	class Program
	{
		static void Main(string[] args)
		{
			Kierownik dot = new Kierownik("Piotr", "Nowacki", "rektor");

			Pracownik ada = new Pracownik("Marek", "Zieliński", "prorektor ds. nauki");
			Kierownik dwf = new Kierownik("Tomasz", "Wiśniewski", "dziekan WNTX");

			Pracownik ana = new Pracownik("Ewa", "Kowalczyk", "prodziekan ds. studentów");
			Kierownik kis = new Kierownik("Paweł", "Lewandowski", "kierownik KZO");

			Pracownik jac = new Pracownik("Jacek", "Telvatix", "pracownik KZO");
			Pracownik luk = new Pracownik("Michał", "Wójcik", "pracownik KZO");


			dot.DodajPodwładnego(ada);
			dot.DodajPodwładnego(dwf);
			dwf.DodajPodwładnego(ana);
			dwf.DodajPodwładnego(kis);
			kis.DodajPodwładnego(jac);
			kis.DodajPodwładnego(luk);
			// Closes a cycle: dot reaches kis through dwf, and kis reaches dot.
			kis.DodajPodwładnego(dot);

			// Prints dot, ada, dwf, ana, kis, jac and luk, then the cycle message when kis meets
			// dot.
			dot.PrzyjmijWizytę(new OdwiedzającyWyświetlającyInformacje());
			// Prints the same seven lines again because the first walk cleared every flag.
			dot.PrzyjmijWizytę(new OdwiedzającyWyświetlającyInformacje());
			Console.WriteLine("Iterator");
			foreach (Pracownik pracownik in dot) {
				Console.WriteLine(pracownik.ToString());
			}
			// The LINQ Count call runs one more full walk and prints 7.
			Console.WriteLine(dot.Count());
			
			IEnumerable<string> lista = dot.Select(pracownik => pracownik.ToString());
			// Select is lazy, so the walk happens here in ToList.
			List<string> listaSpłaszczona = lista.ToList();
			
			Console.WriteLine("---");
			IEnumerator<Pracownik> enumerator = dot.GetEnumerator();
			while (enumerator.MoveNext()) {
				Console.WriteLine(enumerator.Current.ToString());
			}
			// Sets the index back to null, so a further MoveNext would start from the manager
			// again.
			enumerator.Reset();
		}
	}
}

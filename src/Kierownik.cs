/*
 * Implements the composite node. A manager visits itself and then, depth first, every subordinate
 * not yet visited, and it exposes that walk as an enumeration. Visited flags stop a cycle from
 * recursing, and the outermost call clears them afterwards.
 */
using System.Collections;

namespace Kompozyt10
{
	public class Kierownik : Pracownik, IEnumerable<Pracownik>
	{
		private List<Pracownik> podwładni = new List<Pracownik>();
		private class OdwiedzającySpłaszczający : IOdwiedzający
		{
			public List<Pracownik> Pracownicy { get; private set; } = new List<Pracownik>();
			public void Odwiedź(Pracownik pracownik) => Pracownicy.Add(pracownik);
		}

		public Kierownik(string imię, string nazwisko, string stanowisko, Pracownik[]? podwładni = null) : base(imię, nazwisko, stanowisko)
		{
			if (podwładni is not null && podwładni.Length > 0)
				this.podwładni.AddRange(podwładni);
		}

		public void DodajPodwładnego(Pracownik podwładny)
		{
			if (podwładni is not null)
				podwładni.Add(podwładny);
		}

		/// <summary>
		/// This field is static, so all managers share it; the first call ever made sets it, and
		/// nothing clears it.
		/// </summary>
		private static int? głębokośćPierwszegoKierownika;
		public override void PrzyjmijWizytę(IOdwiedzający odwiedzający, int głębokość = 0)
		{
			if (głębokośćPierwszegoKierownika is null) // jeżeli zmienna wciąż jest pusta:
				głębokośćPierwszegoKierownika = głębokość; // przypisz tej zmiennej wartość przekazaną w parametrze

			base.PrzyjmijWizytę(odwiedzający, głębokość);
			foreach (Pracownik podwładny in podwładni)
			{
				if (podwładny.odwiedzony == false)
					podwładny.PrzyjmijWizytę(odwiedzający, głębokość + 1);
				else
					Console.WriteLine("Wykryto cykl");
			}

			// Only the outermost call resets the flags; for example, a walk started at depth 0
			// makes nested calls at depths 1 and 2, and those skip this step.
			if (głębokość == głębokośćPierwszegoKierownika)
				Resetuj();
		}
		public override void Resetuj()
		{
			// The manager's own flag is cleared before the loop, so when a cycle leads back here
			// the check below sees false and stops.
			base.Resetuj();
			foreach (Pracownik podwładny in podwładni)
				if (podwładny.odwiedzony == true)
					podwładny.Resetuj();
		}

		public IEnumerator<Pracownik> GetEnumerator()
		{
			return new IteratorPodwładnych(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

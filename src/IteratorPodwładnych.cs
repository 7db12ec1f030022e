/*
 * Enumerates all staff reachable from a manager. The constructor runs a collecting visitor over
 * the manager and keeps the resulting list, and MoveNext then steps through that list by index.
 * The list begins with the manager itself, so it is never empty. Later changes to the tree do not
 * reach an iterator that already exists.
 */
namespace Kompozyt10
{
	using System.Collections;
	using System.Collections.Generic;

	// iterator, bo taka jest nazwa możliwie odnosząca się do interfejsu IEnumerator

	public class IteratorPodwładnych : IEnumerator<Pracownik>
	{
		/// <summary>
		/// Null means enumeration has not started, and the first MoveNext turns it into 0.
		/// </summary>
		private int? indeksBieżącegoPodwładnego = null;
		private List<Pracownik> listaPodwładnych = null;
		public IteratorPodwładnych(Kierownik kierownik)
		{
			var odwiedzającySpłaszczający = new OdwiedzającySpłaszczający();
			kierownik.PrzyjmijWizytę(odwiedzającySpłaszczający);
			listaPodwładnych = odwiedzającySpłaszczający.Pracownicy;
		}

		// IDisposable
		public void Dispose()
		{
		}

		// IEnumerator
		public bool MoveNext()
		{
			if (indeksBieżącegoPodwładnego is null) {
				indeksBieżącegoPodwładnego = 0;
			} else {
				indeksBieżącegoPodwładnego = indeksBieżącegoPodwładnego + 1;
			}

			return indeksBieżącegoPodwładnego < listaPodwładnych.Count;
		}

		public void Reset()
		{
			indeksBieżącegoPodwładnego = null;
		}

		// IEnumerator<Pracownik>
		public Pracownik Current
		{
			get
			{
				// Before the first MoveNext the index is null, so this returns element 0, which is
				// the manager.
				return listaPodwładnych[indeksBieżącegoPodwładnego ?? 0];
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}
	}
}

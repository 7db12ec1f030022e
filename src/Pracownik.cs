/*
 * Holds one employee's name and position. It passes itself to a visitor and then marks itself
 * visited, and Resetuj clears that mark.
 */
namespace Kompozyt10
{
	public class Pracownik
	{
		private string imię;
		private string nazwisko;
		private string stanowisko;
		/// <summary>
		/// Kierownik reads this flag to skip staff already reached in the current walk.
		/// </summary>
		protected internal bool odwiedzony = false;

		public Pracownik(string imię, string nazwisko, string stanowisko)
		{
			this.imię = imię;
			this.nazwisko = nazwisko;
			this.stanowisko = stanowisko;
		}

		public override string ToString()
		{
			return $"{imię} {nazwisko} ({stanowisko})";
		}

		public virtual void PrzyjmijWizytę(IOdwiedzający odwiedzający, int głębokość)
		{
			// The visitor runs before the flag is set.
			odwiedzający.Odwiedź(this);
			odwiedzony = true;
		}

		protected void zróbWcięcie(int głębokość)
		{
			for (int g = 0; g < głębokość; g++)
				Console.Write(' ');
		}

		public virtual void Resetuj()
		{
			odwiedzony = false;
		}
	}
}

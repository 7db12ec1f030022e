/*
 * Tests the employee hierarchy through its console output, its visitor and its enumerator.
 * Przechwyć redirects Console.Out around an action and returns the printed lines. The first test
 * runs the program's entry point and compares the whole output. The second builds a manager cycle
 * and expects each employee visited once, plus one cycle report per traversal. The third expects
 * an enumerator to keep the order it had when it was created.
 */
using Xunit;

namespace Kompozyt10
{
	/// <summary>
	/// One class, so the tests run one after another: Console.SetOut is process-wide and Kierownik
	/// keeps a static.
	/// </summary>
	public class Testy
	{
		private static string[] Przechwyć(Action akcja)
		{
			// The previous writer is restored in finally, so a throwing action cannot leave
			// Console redirected for later tests.
			TextWriter poprzedni = Console.Out;
			StringWriter zapis = new StringWriter();
			Console.SetOut(zapis);
			try {
				akcja();
			} finally {
				Console.SetOut(poprzedni);
			}
			// Dropping \r and the trailing newline lets Windows and Unix output compare alike,
			// e.g. "a\r\nb\r\n" becomes ["a", "b"] with no empty last element.
			return zapis.ToString().Replace("\r", "").TrimEnd('\n').Split('\n');
		}

		[Fact]
		public void ProgramWypisujePrzejściaIteratorILiczbę()
		{
			// Invoke takes its arguments as an object array, so the empty string[] args is wrapped
			// in one.
			string[] wyjście = Przechwyć(() => typeof(Kierownik).Assembly.EntryPoint!.Invoke(null, new object[] { new string[0] }));

			string[] osoby = {
				"Piotr Nowacki (rektor)",
				"Marek Zieliński (prorektor ds. nauki)",
				"Tomasz Wiśniewski (dziekan WNTX)",
				"Ewa Kowalczyk (prodziekan ds. studentów)",
				"Paweł Lewandowski (kierownik KZO)",
				"Jacek Telvatix (pracownik KZO)",
				"Michał Wójcik (pracownik KZO)",
			};
			string cykl = "Wykryto cykl";
			// The seven-name list appears four times, separated by the cycle notices and the
			// "Iterator", "7" and "---" lines.
			List<string> oczekiwane = new List<string>();
			oczekiwane.AddRange(osoby);
			oczekiwane.Add(cykl);
			oczekiwane.AddRange(osoby);
			oczekiwane.AddRange(new[] { cykl, "Iterator", cykl });
			oczekiwane.AddRange(osoby);
			oczekiwane.AddRange(new[] { cykl, "7", cykl, "---", cykl });
			oczekiwane.AddRange(osoby);
			Assert.Equal(oczekiwane, wyjście);
		}

		[Fact]
		public void PrzejścieOdwiedzaKażdegoRazIZgłaszaCykl()
		{
			Pracownik ola = new Pracownik("Ola", "Nowak", "asystentka");
			Pracownik jan = new Pracownik("Jan", "Kos", "technik");
			Kierownik kier = new Kierownik("Ewa", "Lis", "kierownik", new[] { jan });
			Kierownik szef = new Kierownik("Adam", "Wrona", "dyrektor", new Pracownik[] { ola, kier });
			// Makes szef a subordinate of his own subordinate, closing the cycle szef → kier →
			// szef.
			kier.DodajPodwładnego(szef);

			OdwiedzającySpłaszczający pierwszy = new OdwiedzającySpłaszczający();
			OdwiedzającySpłaszczający drugi = new OdwiedzającySpłaszczający();
			string[] wyjście = Przechwyć(() => {
				szef.PrzyjmijWizytę(pierwszy);
				szef.PrzyjmijWizytę(drugi);
			});

			// Expected preorder: szef, ola, then kier and jan, with szef not repeated when the
			// cycle leads back to him.
			Assert.Equal(new[] { szef, ola, kier, jan }, pierwszy.Pracownicy, ReferenceEqualityComparer.Instance);
			Assert.Equal(pierwszy.Pracownicy, drugi.Pracownicy, ReferenceEqualityComparer.Instance);
			Assert.Equal(new[] { "Wykryto cykl", "Wykryto cykl" }, wyjście);
		}

		[Fact]
		public void IteratorJestMigawkąPrzejścia()
		{
			Pracownik ola = new Pracownik("Ola", "Nowak", "asystentka");
			Pracownik jan = new Pracownik("Jan", "Kos", "technik");
			Kierownik kier = new Kierownik("Ewa", "Lis", "kierownik", new[] { jan });
			Kierownik szef = new Kierownik("Adam", "Wrona", "dyrektor", new Pracownik[] { ola, kier });
			Pracownik[] oczekiwani = { szef, ola, kier, jan };

			List<Pracownik> wyliczeni = new List<Pracownik>();
			foreach (Pracownik pracownik in szef)
				wyliczeni.Add(pracownik);
			Assert.Equal(oczekiwani, wyliczeni, ReferenceEqualityComparer.Instance);

			IEnumerator<Pracownik> enumerator = szef.GetEnumerator();
			// Added after the enumerator was created, so Count sees 5 while the enumerator still
			// yields the original 4.
			szef.DodajPodwładnego(new Pracownik("Piotr", "Mak", "praktykant"));
			Assert.Equal(5, szef.Count());
			foreach (Pracownik pracownik in oczekiwani) {
				Assert.True(enumerator.MoveNext());
				Assert.Same(pracownik, enumerator.Current);
			}
			Assert.False(enumerator.MoveNext());

			// After Reset the enumerator starts again from szef.
			enumerator.Reset();
			Assert.True(enumerator.MoveNext());
			Assert.Same(szef, enumerator.Current);
		}
	}
}

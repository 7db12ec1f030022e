/*
 * Defines the callback that a traversal passes each reached employee to.
 */
namespace Kompozyt10
{
	public interface IOdwiedzający
    {
	    void Odwiedź(Pracownik pracownik);
	}
}

/*
 * A bare component; disposal goes straight to the base class.
 */
using System.ComponentModel;

namespace Puzzle;
public class GameButton : Component
{
	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}
	
}

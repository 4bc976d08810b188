/// <summary>
/// A BasicState subclass with no members of its own, keeping the inherited Enter, Execute and Exit.
/// </summary>
public class KungFuFightState : BasicState {
	
}

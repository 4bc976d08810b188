/*
 * Tests of the fight's HUD buttons and of event dispatch. OneTimeListener removes itself while it
 * is being notified, and EventTests checks that this does not keep the other listener from hearing
 * the same event.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void HelpPausesTheFightAndClosingItResumes()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Game.Click("Button_Help");
		string lTimer = Game.Get<GUIText>("Text_Timer").text;
		Vector3 lWolf = Fighters.opponent.position;
		Host.Step(180);
		// Help pauses by a time scale of 0, so the timer and the wolf must not change.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(lTimer, Game.Get<GUIText>("Text_Timer").text);
		Assert.Equal(lWolf, Fighters.opponent.position);
		Game.Click("B_Close");
		Host.Step(180);
		Assert.NotEqual(lTimer, Game.Get<GUIText>("Text_Timer").text);
		
		// Close asks first: No leaves the game running at full speed, and Yes returns to the mode
		// menu.
		Game.Click("Button_Close");
		Game.Click("B_No");
		Assert.Equal(1, Time.timeScale);
		Game.Click("Button_Close");
		Game.Click("B_Yes");
		Host.Step(2);
		Assert.Equal("ChooseYourModeScene", Host.sceneName);
	}
	
	[Fact]
	public void TheMuteButtonTogglesTheSound()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Game.Click("Button_Mute");
		Assert.True(Globals.ISMUTED);
		// Mute sets the listener volume to 0, and a second click sets it back to 1.
		Assert.Equal(0, AudioListener.volume);
		Game.Click("Button_Mute");
		Assert.Equal(1, AudioListener.volume);
	}
}

// a listener that stops listening once it has heard the event
public class OneTimeListener : MonoBehaviour
{
	public int heard;
	
	void OnHeard(EventObject aEvent)
	{
		heard++;
		// With a target set, the listener is removed by method name; otherwise it is removed from
		// sTarget by the event type.
		if(aEvent.target)
			aEvent.target.RemoveEventListener(this, "OnHeard");
		else
			aEvent.sTarget.RemoveEventListener(this, aEvent.eventType);
	}
}

public class EventTests
{
	static OneTimeListener[] Listen(System.Action<OneTimeListener> aAdd)
	{
		OneTimeListener[] lListeners = { (OneTimeListener)new GameObject("First").AddComponent(typeof(OneTimeListener)),
			(OneTimeListener)new GameObject("Second").AddComponent(typeof(OneTimeListener)) };
		aAdd(lListeners[0]);
		aAdd(lListeners[1]);
		return lListeners;
	}
	
	[Fact]
	public void EachListenerHearsTheEventThoughOneStopsListeningOnIt()
	{
		Game.Start("Init");
		EventDispatcher lButton = (EventDispatcher)new GameObject("Button").AddComponent(typeof(EventDispatcher));
		OneTimeListener[] lHeard = Listen(l => lButton.AddEventListener(l, "OnHeard", "onMouseDown"));
		lButton.DispatchEvent("onMouseDown");
		// The first listener removes itself during the dispatch, and the second, added after it,
		// must still hear the event once.
		Assert.Equal(1, lHeard[1].heard);
		
		// a timer done before its controller's first frame leaves it, and its exit is heard by each listener
		ActionsController lActions = (ActionsController)new GameObject("Actions").AddComponent(typeof(ActionsController));
		TimerAction lTimer = (TimerAction)ScriptableObject.CreateInstance(typeof(TimerAction));
		lTimer.Setup(1);
		lActions.AddAction(lTimer);
		lHeard = Listen(l => lTimer.AddEventListener(l, "OnHeard", BasicAction.EXIT));
		// Execute runs before the controller's first frame. The timer set up with 1 finishes in
		// this one call, and both listeners hear its exit once.
		lActions.Execute(1);
		Assert.Equal(1, lHeard[0].heard);
		Assert.Equal(1, lHeard[1].heard);
	}
}

/*
 * Turns held keys into puppet commands each step, and keeps a rolling history of pressed keys so
 * that motion inputs such as quarter circles, half circles and dashes can be recognised. Execute
 * first collapses runs of identical entries in the history, then tests the result against each
 * motion pattern in a fixed order. On a match it sends that special command and refills the
 * history with blanks. Otherwise it reads the keyboard, sends the command for the highest-priority
 * key combination and appends that key code to the history. Commands go through SendCommand, so
 * holding the same input does not resend it.
 */
using UnityEngine;
using System.Collections;

public class KeyboardPuppetController : PuppetController
{
	protected int mKeyboardCurrentTime;
	protected ArrayList mKeyboardCommandList;
	/// <summary>
	/// Rebuilt every Execute with consecutive duplicates removed, so a key held over several steps
	/// counts once in a pattern. For example, down, down, right-down, right becomes down,
	/// right-down, right.
	/// </summary>
	protected ArrayList mReducedKeyboardCommandList;
	protected int mKeyboardResetTime = 5;
	/// <summary>
	/// The history starts filled with this many blanks, and each new key drops the oldest, so its
	/// length stays at this value.
	/// </summary>
	protected int mKeyboardArrayMaxLength = 50;
	protected int mMultiKeyTimer;

	/// <summary>
	/// The history must exist before the first Execute, which reads it.
	/// </summary>
	private void Awake()
	{
		LAST_COMMANDLENGTH = 0;
		ResetKeyCommandList();
	}
	
	/// <summary>
	/// A new list of blanks wipes any partial motion, so one input sequence cannot trigger a second
	/// special move.
	/// </summary>
	void ResetKeyCommandList()
	{
		mKeyboardCommandList = new ArrayList();
		
		for (int i = 0; i < mKeyboardArrayMaxLength; i ++)
		{
			mKeyboardCommandList.Add(PuppetCommands.KEY_BLANK);
		}		
	}
	
	public override void Execute(int aStep)
	{
		mReducedKeyboardCommandList = new ArrayList();
		
		// Starting value compared with the first entry, so that entry is kept unless it equals
		// -99.
		int lLastKeyCode = -99;
		for (int i = 0; i < mKeyboardCommandList.Count; i++)
		{
			int lKeyCode = (int)mKeyboardCommandList[i];
			
			if (lLastKeyCode != lKeyCode)
			{
				lLastKeyCode = lKeyCode;
				mReducedKeyboardCommandList.Add(lLastKeyCode);
			}
		}
		
		// The first match wins, and each variant ending in 2 is tried before its plain pattern.
		// Both variants send the same command.
		if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLELEFTPUNCH2))
		{
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLELEFTPUNCH);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLELEFTPUNCH))
		{
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLELEFTPUNCH);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLERIGHTPUNCH2))
		{
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLERIGHTPUNCH);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLERIGHTPUNCH))
		{
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLERIGHTPUNCH);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLELEFTKICK2))
		{
			Debug.Log("QuarterCircleKick");
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLELEFTKICK);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLELEFTKICK))
		{
			Debug.Log("QuarterCircleKick");
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLELEFTKICK);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLERIGHTKICK2))
		{
			Debug.Log("QuarterCircleKick");
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLERIGHTKICK);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_QUARTERCIRCLERIGHTKICK))
		{
			Debug.Log("QuarterCircleKick");
			SendCommand(PuppetCommands.COMMAND_QUARTERCIRCLERIGHTKICK);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_HALFCIRCLELEFT))
		{
			SendCommand(PuppetCommands.COMMAND_HALFCIRCLELEFT);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_HALFCIRCLERIGHT))
		{
			SendCommand(PuppetCommands.COMMAND_HALFCIRCLERIGHT);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_DASHLEFT))
		{
			SendCommand(PuppetCommands.COMMAND_DASHLEFT);
			ResetKeyCommandList();
			return;
		}
		else if (ArrayListHelper.ArrayHasPattern(mReducedKeyboardCommandList, PuppetCommands.MOVE_DASHRIGHT))
		{
			SendCommand(PuppetCommands.COMMAND_DASHRIGHT);
			ResetKeyCommandList();
			return;
		}
		
		// Keys are checked in priority order: Space, D, A with S together, A, S, left arrow, right
		// arrow, then up or down alone. Each branch returns, so only one command is sent per step.
		if (Input.anyKey)
		{
			if (Input.GetKey(KeyCode.Space))
			{
				// The super command adds nothing to the history.
				SendCommand(PuppetCommands.COMMAND_SUPER);
				
				return;
			}
			if (Input.GetKey(KeyCode.D))
			{
				if (Input.GetKey(KeyCode.DownArrow))
				{
					SendCommand(PuppetCommands.COMMAND_DOWNBLOCK);
					
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_DOWNBLOCK);
				}
				else
				{
					SendCommand(PuppetCommands.COMMAND_BLOCK);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_BLOCK);	
				}

				return;
			}
			if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.S))
			{
			  SendCommand(PuppetCommands.COMMAND_PUNCHANDKICK);
				AddKeyToCommandList(PuppetCommands.KEY_ACTION_PUNCHANDKICK);

				return;
			}	
			if (Input.GetKey(KeyCode.A))
			{
				// Down plus exactly one horizontal arrow picks a diagonal punch. Down with both
				// horizontal arrows, or without down, falls to the plain punch.
				if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == false)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNPUNCH1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_PUNCH1DOWN);
				}
				else if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == true)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNLEFTPUNCH1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_PUNCH1LEFTDOWN);
				}
				else if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == true && Input.GetKey(KeyCode.LeftArrow) == false)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNRIGHTPUNCH1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_PUNCH1RIGHTDOWN);
				}
				else
				{
					SendCommand(PuppetCommands.COMMAND_PUNCH1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_PUNCH1);
				}

				return;
			}
			if (Input.GetKey(KeyCode.S))
			{
				if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == false)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNKICK1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_KICK1DOWN);
				}
				else if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == true && Input.GetKey(KeyCode.LeftArrow) == false)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNRIGHTKICK1);
					AddKeyToCommandList(PuppetCommands.KEY_KICK1RIGHTDOWN);
				}
				else if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == true)
				{
					SendCommand(PuppetCommands.COMMAND_DOWNLEFTKICK1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_KICK1LEFTDOWN);
				}
				else
				{
					SendCommand(PuppetCommands.COMMAND_KICK1);
					AddKeyToCommandList(PuppetCommands.KEY_ACTION_KICK1);
				}

				return;
			}
			
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				if (Input.GetKey(KeyCode.UpArrow))
				{
					SendCommand(PuppetCommands.COMMAND_LEFTUP);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_LEFTUP);
				}
				else if (Input.GetKey(KeyCode.DownArrow))
				{
					SendCommand(PuppetCommands.COMMAND_LEFTDOWN);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_LEFTDOWN);
				}
				else
				{
					SendCommand(PuppetCommands.COMMAND_LEFT);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_LEFT);
				}

				return;
			}

			if (Input.GetKey(KeyCode.RightArrow))
			{
				if (Input.GetKey(KeyCode.UpArrow))
				{
					SendCommand(PuppetCommands.COMMAND_RIGHTUP);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_RIGHTUP);
				}
				else if (Input.GetKey(KeyCode.DownArrow))
				{
					SendCommand(PuppetCommands.COMMAND_RIGHTDOWN);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_RIGHTDOWN);
				}
				else
				{
					SendCommand(PuppetCommands.COMMAND_RIGHT);
					AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_RIGHT);
				}
				
				return;
			}

			// A held key not covered above sends no command and records nothing, so LAST_COMMAND
			// keeps its value.
			if (Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == false)
			{
				SendCommand(PuppetCommands.COMMAND_UP);
				AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_UP);
			}
			else
			if (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow) == false && Input.GetKey(KeyCode.LeftArrow) == false)
			{
				SendCommand(PuppetCommands.COMMAND_DOWN);
				AddKeyToCommandList(PuppetCommands.KEY_DIRECTION_DOWN);
			}
		}
		else
		{
			// A blank entry separates repeated presses of the same key, so they survive the
			// duplicate collapse. For example, down, blank, down stays three entries.
			mMultiKeyTimer = 0;
			AddKeyToCommandList(PuppetCommands.KEY_BLANK);
			SendCommand(PuppetCommands.COMMAND_BLANK);
		}
	}

	IEnumerator WaitAndCheckDoubleKeys()
	{
		yield return new WaitForSeconds(10.15f);
	}
	
	/// <summary>
	/// Appends at the end and removes the oldest entry once the count exceeds the maximum. For
	/// example, adding a 51st entry removes index 0.
	/// </summary>
	void AddKeyToCommandList(int aKeyCode)
	{
		mKeyboardCommandList.Add(aKeyCode);
		
		if (mKeyboardCommandList.Count > mKeyboardArrayMaxLength)
		{		
			mKeyboardCommandList.RemoveAt(0);
		}
	}

}

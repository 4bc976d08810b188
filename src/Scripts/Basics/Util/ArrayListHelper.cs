/*
 * Tests whether a list of boxed ints contains the pattern as a contiguous run, searching from the
 * first occurrence of the pattern's first element. Example: [1,2,1,3] with [1,3] fails at 0 and 1
 * and matches at 2.
 */
using UnityEngine;
using System;
using System.Collections;

public class ArrayListHelper : ScriptableObject
{
	public static bool ArrayHasPattern(ArrayList aArray, ArrayList pattern)
	{
		if(aArray==null)
			return false;
		
		if(pattern==null)
			return false;
		
		if(aArray.Count<pattern.Count)
			return false;
		
		// pattern must be non-empty, since pattern[0] is read here.
		int _index = aArray.IndexOf(pattern[0]);
		
		if(_index==-1)
			return false;
			
		for(int i=_index; i<=(aArray.Count-pattern.Count); i++)
		{
			if(IsMatch(aArray, i, pattern)!=-1)
				return true;
		}
		
		return false;
	}
	
	private static int IsMatch(ArrayList aArray, int aStart, ArrayList aPattern)
	{
		if(aStart+aPattern.Count>aArray.Count)
			return -1;
		
		int p = 0;
		for(int i=aStart; i<(aStart+aPattern.Count); i++)
		{
			if((int)aArray[i]!=(int)aPattern[p])
			{
				return -1;
			}
			p++;
		}
		
		return aStart;
	}
}

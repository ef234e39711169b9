using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using System.Linq;

/// <summary>
/// Picks at random from the first chooseRange entries. Without repeats, each picked entry is
/// removed and the range shrinks. An empty chooser returns null.
/// </summary>
public class Chooser {
	protected List<object> choices;
	protected Type arrayType;
	protected Boolean choiceRepeats;
	protected int chooseRange;

	public Chooser(object[] _choices, Boolean _choiceRepeats) {
		
		// set attributes for addition and choice making
		choiceRepeats = _choiceRepeats;
		choices = new List<object>(_choices);
		chooseRange = choices.Count;
		arrayType = typeof(object);
	}

	public Chooser(Type[] _choices, Boolean _choiceRepeats) {
		
		// set attributes for addition and choice making
		choiceRepeats = _choiceRepeats;
		choices = new List<object>(_choices);
		chooseRange = choices.Count;
		arrayType = typeof(Type);
	}

	public Chooser(Type[] _choices, int _chooseRange, Boolean _choiceRepeats) {
		
		// set attributes for addition and choice making
		choiceRepeats = _choiceRepeats;
		choices = new List<object>(_choices);
		chooseRange = _chooseRange;
		// The range is clamped to the number of choices.
		if(chooseRange > choices.Count) chooseRange = choices.Count;
		arrayType = typeof(Type);
	}
	
	public Chooser() {
		
		// set attributes for addition and choice making
		choiceRepeats = true;
		choices = new List<object>();
		chooseRange = choices.Count;
		arrayType = typeof(Type);
	}
	
	public int Count {
		get {return choices.Count;}
	}
	
	/// <summary>
	/// This loop casts every entry to Type, so a chooser built from an object array throws here.
	/// </summary>
	public virtual Boolean ChoiceExists(Type _type) {
		// check if the type exists
		foreach(Type iT in choices) {
			
			// if type matches, report it
			if(iT==_type) return true;
		}
		return false;
	}
	
	public virtual void RemoveChoiceInstance(Type _type) {
		
		// go through list and find a match
		int i = 0;
		// A range of 0 means the whole list. Removing an entry inside the range shrinks the range,
		// so the entries past the range stay excluded.
		if(chooseRange==0) {chooseRange = choices.Count;}
		foreach(Type iT in choices) {
			
			// if valid match, remove that instance
			if(iT==_type) {
				// if we need to remove it from the current choosing range
				if(i<chooseRange) { chooseRange --; }
				
				choices.RemoveAt(i);
				break;
			}
			
			i++;
		}
	}

	public virtual object MakeChoice() {
		// if the choice space is not empty
		if(Count>0) {
			// Once the range is used up, picks widen to the whole remaining list.
			if(chooseRange<=0) chooseRange = choices.Count;
			
			object iConstructor;
			int iChoice = UnityEngine.Random.Range(0,chooseRange);
			if(arrayType==typeof(Type)) {
				Type it = (Type)choices[iChoice];
				// The first public constructor is called with no arguments, so chosen types must
				// have one that takes none.
				ConstructorInfo[] iCtors = it.GetConstructors();
				// create new instance
				iConstructor = iCtors[0].Invoke(new object[]{});
			} else {
				iConstructor = choices[iChoice];
			}
			
			// remove the choice if chosen already
			if(!choiceRepeats) {
				chooseRange--;
				choices.RemoveAt(iChoice);
			}
			
			// return new instance
			return iConstructor;
		}
		
		// or return null if there were no items in the list
		return null;
	}
}

public class ProbabilityChooser : Chooser {
	public ProbabilityChooser(object[] _choices, Boolean _choiceRepeats) : base(_choices,_choiceRepeats) {}
	
	public ProbabilityChooser(Type[] _choices, Boolean _choiceRepeats) : base(_choices,_choiceRepeats) {}

	public ProbabilityChooser(Type[] _choices, int _chooseRange, Boolean _choiceRepeats) : base(_choices,_chooseRange,_choiceRepeats) {}
	
	public override object MakeChoice() {
		// if the choice space is not empty
		if(Count>0) {
			if(chooseRange<=0) chooseRange = choices.Count;
			
			object iConstructor;
			// The draw is weighted toward the front of the range. With a range of n, index k has
			// chance (2(n−k)−1)/n². For example, n=3 draws from [0,9): [4,9) gives index 0 (5/9),
			// [1,4) gives index 1 (3/9), and [0,1) gives index 2 (1/9).
			float iTotalSum = chooseRange*chooseRange;
			float iChoice = UnityEngine.Random.Range(0,iTotalSum);
			// take the square root and then take the floor so you get irregularly sized steps
			// that slope like x^2, but the x has been floored which gives you nice irregular sizes
			int floorX = (int)Math.Truncate(Math.Sqrt(iChoice));
			// invert the x so we get the squared numbers at the front
			floorX = chooseRange-floorX-1;
			if(arrayType==typeof(Type)) {
				Type it = (Type)choices[floorX];
				ConstructorInfo[] iCtors = it.GetConstructors();
				// create new instance
				iConstructor = iCtors[0].Invoke(new object[]{});
			} else {
				iConstructor = choices[floorX];
			}
			
			// remove the choice if chosen already
			if(!choiceRepeats) {
				chooseRange --;
				choices.RemoveAt(floorX);
			}
			
			// return new instance
			return iConstructor;
		}
		
		// or return null if there were no items in the list
		return null;
	}
}

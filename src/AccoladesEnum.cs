/*
 * Accolade kinds as single-bit flags, so several accolades combine by bitwise OR into one value.
 */
using UnityEngine;

//Accolade usespacing as Bit Flags enums !!
public enum AccoladesEnum{
	None 		= 0 ,
	Cheeky 		= (1 << 0) ,
	Faithless 	= (1 << 1) ,
	MaxLevel 	= (1 << 2) ,
	NoConvert 	= (1 << 3) ,
	NoSpending 	= (1 << 4) ,
	Potion 		= (1 << 5) ,
	Purist 		= (1 << 6) ,
	Specialist 	= (1 << 7) ,
	Unstoppable 	= (1 << 8) ,
	Warmonger 	= (1 << 9) 
	
}

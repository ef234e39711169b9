/*
 * Region with an empty sub-dungeon list and frequency 4 instead of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class GlobalSecretRegion02 : RegionBase
{
	public GlobalSecretRegion02()
	{
		frequency = 4;
	}
}

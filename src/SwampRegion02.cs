/*
 * Region with no additions, so its sub-dungeon list is empty and its frequency is 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class SwampRegion02 : RegionBase
{

}

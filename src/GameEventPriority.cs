/// <summary>
/// Priorities that handlers pass to base(...); HandlerComparer runs lower values first.
/// </summary>
public enum GameEventPriority
{
	event_priority_default = 0,	// GameEventHandler's own default
	Color = 1,					// as the core handlers: before the dungeon handlers at 5 that undo a stairs move
	Level2_Pickup = 2,
	Level3_Pickup = 3,			// as HealthPickupHandler and ManaPickupHandler
	Level4_PickupResult = 4,	// after the pickup itself
	event_priority_high = 5,	// as the other dungeon handlers
	Back = 1000,				// after every other handler of the same event
}

/*
 * A self-destroying component that adds up frame time and, once it reaches the delay, queues one
 * GameEvent with EventManager and destroys its own GameObject.
 */
using UnityEngine;

public class TimerObject : MonoBehaviour 
{
	protected float currentTime = 0f;
	protected GameEvent fireEvent = null;		// The event to fire at the end of the timer
	protected float fireTime = 100f;
	
	protected TimerObject()
	{
	}
	
	public float CurrentTime
	{
		get { return currentTime; }
	}
	
	/// <summary>
	/// Builds each timer on a fresh GameObject; a delay of 2 fires on the first frame whose summed
	/// deltaTime reaches 2.
	/// </summary>
	public static TimerObject CreateNew(float _delay, GameEvent _firedEvent)
	{
		GameObject theObject = new GameObject();
		TimerObject timer = (TimerObject)theObject.AddComponent(typeof(TimerObject));
		timer.fireTime = _delay;
		timer.fireEvent = _firedEvent;
		timer.name = "Timer - " + _delay;
		
		return timer;
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		currentTime += Time.deltaTime;
		if(currentTime >= fireTime)
		{
			EventManager.AddEvent(fireEvent);
			Destroy();
		}
	}
	
	public virtual void Destroy()
	{
		Destroy(gameObject);
	}
}

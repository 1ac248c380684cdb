/*
 * Touch2 is a class that copies a Unity Touch's fields, or builds a touch from a phase and
 * position alone with finger 0, tap count 1, zero delta and the current frame's delta time.
 * StaticInput exposes one shared InputReader through static members.
 */
using UnityEngine;

public class Touch2 {
	/// <summary>
	/// The default touch is Canceled at the origin, which the controllers read as finished and not
	/// down.
	/// </summary>
	public Touch2(){
		setTouch(TouchPhase.Canceled, Vector3.zero);
	}
	public Touch2(Touch t){
		setTouch (t); 
	}
	/// <summary>
	/// Every touch built this way has fingerId 0, so two of them cannot be told apart by id.
	/// </summary>
	public Touch2(TouchPhase phase, Vector2 position){
		setTouch (phase, position);
	}

	public int fingerId{ get{ return m_FingerId; }}
	public Vector2 position{ get{ return m_Position; }}
	public Vector2 deltaPosition{ get{ return m_PositionDelta; }}
	public float deltaTime{ get{ return m_TimeDelta; }}
	public int tapCount{ get{ return m_TapCount; }}
	public TouchPhase phase{ get{ return m_Phase; }}

	private int m_FingerId;        
	private Vector2 m_Position;
	private Vector2 m_PositionDelta;
	private float m_TimeDelta;
	private int m_TapCount;
	private TouchPhase m_Phase;

	
	void setTouch(Touch t){
		m_Phase = t.phase;
		m_Position = t.position;
		m_FingerId = t.fingerId;
		m_TapCount = t.tapCount;
		m_TimeDelta = t.deltaTime;
		m_PositionDelta = t.deltaPosition;
	}
	void setTouch(TouchPhase phase, Vector2 position){
		m_Phase = phase;
		m_Position = position;
		m_FingerId = 0;
		m_TapCount = 1;
		m_TimeDelta = Time.deltaTime;
		m_PositionDelta = Vector2.zero;
	}
}
public class StaticInput {
	/// <summary>
	/// A single reader shared by all StaticInput callers, separate from the readers that
	/// InputManager and GlobalInputController each create.
	/// </summary>
	static InputReader handler = new InputReader();

	public static Touch2[] touches{ get{return handler.touches;} }
	public static int GetTouchCount(){return handler.GetTouchCount();}
	public static Touch2 GetTouch(int index){return handler.GetTouch(index);}
	public static Vector3 acceleration{ get{return handler.acceleration;} }
}

using UnityEngine;

public static class GameObjectExtensions {

	/// <summary>
	/// gameObject.GetAddComponent&lt;T&gt;(): the component T of the object, added when missing.
	/// </summary>
	public static T GetAddComponent<T>( this GameObject gobj ) where T : Component {
		return CLib.GetAddComponent<T>( gobj );
	}
}

/*
 * Tracks one ring to fly through: checkpoint reports move it from NEXT through FRONT and CENTER to
 * CLEAR only when FRONT, CENTER and BACK are entered in that order. SetState keeps the material
 * and arrow matching the state, and Start applies it to the initial state.
 */
using UnityEngine;

public class Tutorial16Ring : MonoBehaviour
{
	public enum STATE
	{
		DISABLE,
		NEXT,
		FRONT,
		CENTER,
		CLEAR,
	};
	
	public enum CHECK_POINT
	{
		FRONT,
		CENTER,
		BACK,
	};
	
	public Material _matDisable;
	public Material _matNext;
	public Material _matClear;
	public GameObject _renderer;
	public GameObject _nextRing;
	public GameObject _prefabClear;
	public GameObject _arrow;
	
	public STATE _state = STATE.NEXT;

	// Use this for initialization
	public void Start ()
	{
		SetState( _state );
	}
	
	public void OnEnterCheckPoint( CHECK_POINT point )
	{
		// Entries out of order are ignored, and DISABLE and CLEAR ignore every checkpoint, so a
		// ring clears at most once.
		switch( _state ){
			case STATE.NEXT:
				if( point == CHECK_POINT.FRONT ){
					SetState( STATE.FRONT );
				}
				break;
			case STATE.FRONT:
				if( point == CHECK_POINT.CENTER ){
					SetState( STATE.CENTER );
				}
				break;
			case STATE.CENTER:
				if( point == CHECK_POINT.BACK ){
					SetState( STATE.CLEAR );
					// On clearing, each Tutorial16Ring or Tutorial08Port found on the next object
					// is switched to NEXT.
					if( _nextRing ){
						Tutorial16Ring next = _nextRing.GetComponent(typeof( Tutorial16Ring )) as Tutorial16Ring;
						if( next ){
							next.SetState( STATE.NEXT );
						}
						Tutorial08Port port = _nextRing.GetComponent(typeof( Tutorial08Port )) as Tutorial08Port;
						if( port ){
							port.SetState( Tutorial08Port.STATE.NEXT );
						}
					}
					if( _prefabClear ){
						Object.Instantiate( _prefabClear );
					}
				}
				break;
		}
	}
	
	public void SetState( STATE state ){
		_state = state;
		
		switch( _state ){
			case STATE.DISABLE:
				_renderer.renderer.material = _matDisable;
				break;
			case STATE.CLEAR:
				_renderer.renderer.material = _matClear;
				break;
			// The in-progress states NEXT, FRONT and CENTER share the next material and keep the
			// arrow shown.
			default:
				_renderer.renderer.material = _matNext;
				break;
		}
		
		switch( _state ){
			case STATE.DISABLE:
			case STATE.CLEAR:
				_arrow.SetActive( false );
				break;
			default:
				_arrow.SetActive( true );
				break;
		}
	}
	
	public STATE GetState(){
		return _state;
	}
}

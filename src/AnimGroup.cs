/*
 * Runs a set of TTweenAnimation components as one unit from Lua. Each call passes the same
 * direction, stop frame, delay or duration to every member, and a null array makes each call do
 * nothing.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class AnimGroup : MonoBehaviour {
	public TTweenAnimation[] anims;
	public void Play(){
		if(anims!=null){
			for(int i=0,c=anims.Length;i<c;i++){
				// isClock true with Play(0) runs the tweens forward. Revert sets it false before
				// the same Play(0).
				anims[i].isClock = true;
				anims[i].Play(0);
			}
		}
	}
	public void Revert(){
		if(anims!=null){
			for(int i=0,c=anims.Length;i<c;i++){
				anims[i].isClock = false;
				anims[i].Play(0);
			}
		}
	}
	public void Stop(int fframe = 1){
		if(anims!=null){
			for(int i=0,c=anims.Length;i<c;i++){
				anims[i].Stop(fframe);
			}
		}
	}

	public void SetDelay(float delay){
		if(anims!=null){
			for(int i=0,c=anims.Length;i<c;i++){
				anims[i].delay = delay;
			}
		}
	}

	public void SetDuration(float duration){
		if(anims!=null){
			for(int i=0,c=anims.Length;i<c;i++){
				anims[i].duration = duration;
			}
		}
	}
}

/*
 * Plays a fullscreen movie at Start, then shows the logo, disables itself and enables the
 * LoadingFirst component.
 */
#pragma warning disable 0162

using UnityEngine;

/**
 * playmovie
 **/
public class PlayMovie : MonoBehaviour 
{

	public string movieName;
	public GameObject _logo;
	public LoadingFirst _begin;

	private Coroutine _playVideoCoroutine;

	private void Start()
	{
		ShowMovieStatus();
	}

	private void ShowMovieStatus()
	{
		Debug.Log("ShowMovieStatus");

		// An earlier playback coroutine is stopped first, so only one runs.
		if(_playVideoCoroutine != null) 
		{
			StopCoroutine(_playVideoCoroutine);
		}
		
		_playVideoCoroutine = StartCoroutine(PlayVideoCoroutine());
	}

	/** play video */
	private System.Collections.IEnumerator PlayVideoCoroutine()
	{
	
		// With controls hidden, the player cannot use movie controls.
		Handheld.PlayFullScreenMovie(movieName, Color.black, FullScreenMovieControlMode.Hidden);
		yield return new WaitForEndOfFrame();

		LoadGame();
	}

	private void LoadGame()
	{
		Debug.Log("LoadGame");

		if(null != _logo)
		{
			_logo.SetActive(true);
		}

		this.enabled=false;

		if(null != _begin)
		{
			_begin.enabled = true;
		}
	}
}

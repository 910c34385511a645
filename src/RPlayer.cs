/*
 * Plays one music clip and up to four independent clips, each on its own AudioSource added to this
 * object in Start. Callers start and stop them through the static Instance.
 */
using UnityEngine;

public class RPlayer : MonoBehaviour {

	private AudioSource musicsource;
	private AudioSource clip1source;
	private AudioSource clip2source;
	private AudioSource clip3source;
	private AudioSource clip4source;

	public static RPlayer Instance;

	public AudioClip music;

	[Header("Music Clip")]
	public bool MusicPlayDefault=true;
	public bool MusicLoop=true;
	[Range(0,1)]
	public float musicvolume=1;

	[Header("Parallel Clip1")]
	public AudioClip ParallelClip1;
	public bool clip1loop;
	[Header("Parallel Clip2")]
	public AudioClip ParallelClip2;
	public bool clip2loop;
	[Header("Parallel Clip3")]
	public AudioClip ParallelClip3;
	public bool clip3loop;
	[Header("Parallel Clip4")]
	public AudioClip ParallelClip4;
	public bool clip4loop;

	// Use this for initialization
	void Start () {
	
		Instance = this;

		// The music source is always created, even when no music clip is set.
		musicsource=gameObject.AddComponent<AudioSource>();
		musicsource.volume=musicvolume;
		musicsource.clip=music;
		musicsource.loop=MusicLoop;
		if(MusicPlayDefault)musicsource.Play();


		// A parallel source exists only if its clip was assigned before Start. So PlayClipN and
		// StopClipN need that clip, and all of these calls need Start to have run.
		if(ParallelClip1!=null){
			clip1source=gameObject.AddComponent<AudioSource>();
			clip1source.loop=clip1loop;
		}
		if(ParallelClip2!=null){
			clip2source=gameObject.AddComponent<AudioSource>();
			clip2source.loop=clip2loop;
		}
		if(ParallelClip3!=null){
			clip3source=gameObject.AddComponent<AudioSource>();
			clip3source.loop=clip3loop;
		}
		if(ParallelClip4!=null){
			clip4source=gameObject.AddComponent<AudioSource>();
			clip4source.loop=clip4loop;
		}

	}

	public void PlayMusic(){
		musicsource.Play ();
	}
	public void StopMusic(){
		musicsource.Stop ();
	}

	public void PlayClip1(){
		// The clip is assigned at play time, so replacing ParallelClip1 later takes effect on the
		// next PlayClip1.
		clip1source.clip=ParallelClip1;
		clip1source.Play ();
	}
	public void StopClip1(){
		clip1source.Stop ();
	}

	public void PlayClip2(){
		clip2source.clip=ParallelClip2;
		clip2source.Play ();
	}
	public void StopClip2(){
		clip2source.Stop ();
	}

	public void PlayClip3(){
		clip3source.clip=ParallelClip3;
		clip3source.Play ();
	}

	public void StopClip3(){
		clip3source.Stop ();
	}

	public void PlayClip4(){
		clip4source.clip=ParallelClip4;
		clip4source.Play ();
	}

	public void StopClip4(){
		clip4source.Stop ();
	}
}

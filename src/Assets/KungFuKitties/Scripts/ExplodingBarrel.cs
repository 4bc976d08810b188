/*
 * On start, plays a randomly chosen punch clip and flings every rigidbody under physicsObjects
 * with a random force. Each frame afterward it lowers one shared alpha on all those pieces'
 * materials and destroys this object once that alpha reaches zero.
 */
using UnityEngine;


public class ExplodingBarrel : MonoBehaviour
{
    public AudioClip[] punchChoices;
    public Transform physicsObjects;

    protected GameObject[] mExplodedGameObjects;
    protected float mCurrentAlpha;
    
    // Use this for initialization
    private void Start()
    {
        // Starting above 1 keeps the pieces opaque for the first few frames; at 0.05 per frame,
        // alpha reaches zero after about 24 frames.
        mCurrentAlpha = 1.2f;
        audio.clip = punchChoices[Random.Range(0, punchChoices.Length)];
        audio.Play();

        Component[] comps = physicsObjects.GetComponentsInChildren(typeof(Rigidbody));

        mExplodedGameObjects = new GameObject[comps.Length];
        for (int i = 0; i < comps.Length; ++i)
        {
            Rigidbody comp = (Rigidbody)comps[i];

            mExplodedGameObjects[i] = comp.gameObject;
            // The integer overload of Random.Range excludes its maximum, so each axis gets a whole
            // number from -1000 to 999.
            comp.AddForce(new Vector3(Random.Range(-1000, 1000), Random.Range(-1000, 1000), Random.Range(-1000, 1000)));
        }
    }
	
	// Update is called once per frame
	private void Update()
    {
        mCurrentAlpha -= 0.05f;
        for (int i = 0; i < mExplodedGameObjects.Length; ++i)
        {
            GameObject obj = mExplodedGameObjects[i];
            Color c = obj.renderer.material.GetColor("_Color");
            c.a = mCurrentAlpha;
            obj.renderer.material.SetColor("_Color", c);
        }

        if (mCurrentAlpha <= 0.0f)
        {
            Destroy(gameObject);
        }
	}
}

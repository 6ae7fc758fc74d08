/*
 * Changes this masked object's outline to one of several sprites.
 */
using UnityEngine;

public class changeTransparemtShape : MonoBehaviour
{

    public Sprite[] allsprites;
    // Use this for initialization
   void Awake()
    {

    }
    void OnEnable()
    {
       
    }
    void Start ()
    {
	
	}
	
    /// <summary>
    /// The old PolygonCollider2D is destroyed and a new one added, so the collider follows the new
    /// sprite's outline instead of the previous shape.
    /// </summary>
    public void ChanhgeMaskedObjectShape(int id)
    {
        GetComponent<SpriteRenderer>().sprite = allsprites[id];
        Destroy(GetComponent("PolygonCollider2D"));
        gameObject.AddComponent<PolygonCollider2D>();
    }
	void Update ()
    {
	
	}
}

using System.Collections;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;

public class TouchTools : MonoBehaviour {
    
    /// <summary>
    /// Set only in BeginDrag. If a drag starts on a name no branch matches, it keeps the object
    /// from the previous drag, which Drag and EndDrag then move.
    /// </summary>
    private GameObject imageToMove;
    /// <summary>
    /// Looked up in Start on the object named "Sound" and used only by HomeButtonPressed.
    /// </summary>
    private AudioScript SoundPlay;
    public GameObject[] tableObjects;
    /// <summary>
    /// Indexed 0 to 4 for Flav1 to Flav5, so it needs at least five entries.
    /// </summary>
    public GameObject[] flavours;
    /// <summary>
    /// Index 0 is the egg, 1 milk, 2 sugar, 3 butter, matching the table-* names in BeginDrag.
    /// </summary>
    public GameObject[] movingItems;
    /// <summary>
    /// Needs at least two TweenPosition components: Update enables index 1, while Drag uses
    /// GetComponent, which returns the first, together with a TweenScale.
    /// </summary>
    public GameObject bucket;
    public GameObject flavourBucket;
    /// <summary>
    /// Needs a TweenPosition and a TweenRotation, and its tag gates dragging until
    /// BucketCapAnimation clears it.
    /// </summary>
    public GameObject bucketCap;
    
    // Use this for initialization
    void Start () {
        SoundPlay = GameObject.Find("Sound").GetComponent<AudioScript>();
    }
    
    // Update is called once per frame
    void Update () {
        if (StaticVariables.gamePlayNo==2)
        {
            if (StaticVariables.canBucketCapAnimation)
            {
                // limitBucketCapAnimation is a latch set before the coroutine starts, so later
                // frames skip this block while canBucketCapAnimation stays true; the animation
                // runs once until the latch is reset.
                if (!StaticVariables.limitBucketCapAnimation)
                {
                    StaticVariables.limitBucketCapAnimation = true;
                    // Index 1 selects the second TweenPosition on the bucket, which is separate
                    // from the one Drag starts through GetComponent.
                    bucket.GetComponents<TweenPosition>()[1].enabled = true;
                    bucketCap.GetComponent<TweenPosition>().enabled = true;
                    print("CapMove");
                    // Started by name, so the coroutine can also be stopped by that string; the
                    // coroutine works on the bucketCap field.
                    StartCoroutine("BucketCapAnimation", bucketCap.gameObject);
                }
                
            }
        }
        
    }

    public void BeginDrag(RectTransform image)
    {
        if (StaticVariables.gamePlayNo==1)
        {
            print("image : tag : bool "+ image.name+ image.tag+ StaticVariables.tableStuffAnimBool);
            // isFlavourSelect locks out a second flavour until EnableFlavours clears it one second
            // after the drop. flavourUsed stores the picked number, which Drag and EndDrag use to
            // ignore other flavour jars; for example picking Flav3 sets it to 3, so later events
            // from Flav1 return early.
            if (image.name == "Flav1" && image.gameObject.tag!="NotMove" && StaticVariables.isFlavourSelect==false)
            {
                StaticVariables.isFlavourSelect = true;
                StaticVariables.flavourUsed = 1;
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = flavours[0].gameObject;

                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "Flav2" && image.gameObject.tag != "NotMove" && StaticVariables.isFlavourSelect == false)
            {
                StaticVariables.isFlavourSelect = true;
                StaticVariables.flavourUsed = 2;
                Debug.Log("Flav2");
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = flavours[1].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "Flav3" && image.gameObject.tag != "NotMove" && StaticVariables.isFlavourSelect == false)
            {
                StaticVariables.isFlavourSelect = true;
                StaticVariables.flavourUsed = 3;
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = flavours[2].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "Flav4" && image.gameObject.tag != "NotMove" && StaticVariables.isFlavourSelect == false)
            {
                StaticVariables.isFlavourSelect = true;
                StaticVariables.flavourUsed = 4;
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = flavours[3].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "Flav5" && image.gameObject.tag != "NotMove" && StaticVariables.isFlavourSelect == false)
            {
                StaticVariables.isFlavourSelect = true;
                StaticVariables.flavourUsed = 5;
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = flavours[4].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "table-egg" && image.tag != "NotMove")
            {
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = movingItems[0].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
                GameObject.Find("singleEgg").GetComponent<Image>().enabled = true;

            }
            else if (image.name == "table-milk" && image.tag != "NotMove")
            {
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = movingItems[1].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "table-sugar" && image.tag != "NotMove")
            {
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = movingItems[2].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
            }
            else if (image.name == "table-butter" && image.tag != "NotMove")
            {
                image.gameObject.GetComponent<Image>().enabled = false;
                imageToMove = movingItems[3].gameObject;
                imageToMove.GetComponent<Image>().enabled = true;
                // The "emptyButter" image stays visible until ResetButter hides it after the drop.
                GameObject.Find("emptyButter").GetComponent<Image>().enabled = true;
            }
            else if (image.name == "spoon" && image.tag != "NotMove")
            {
                imageToMove = image.gameObject;
            }
            else if (image.name == "mixer" && image.tag != "NotMove")
            {
                imageToMove = image.gameObject;
            }
        }
        else if (StaticVariables.gamePlayNo == 2)
        {
            print("Begin1");
            // The bucket is not moved by the pointer; its behaviour is triggered from Drag.
            if (image.name == "bucket")
            {
                print("Begin2");
            }
            // The cap starts tagged so it cannot move; it becomes draggable when
            // BucketCapAnimation retags it "Untagged".
            if (image.name == "bucketCap" &&  image.tag != "NotMove")
                imageToMove = image.gameObject;
        }
    }

    public void Drag(RectTransform image)
    {
        if (StaticVariables.gamePlayNo==1)
        {
            // Same guard as in EndDrag: an event from a flavour jar other than the one picked in
            // BeginDrag is ignored.
            if (image.name.StartsWith("Flav") && image.name != "Flav" + StaticVariables.flavourUsed)
                return;
            // ScreenToWorldPoint with z 10 maps the pointer to a point 10 units in front of the
            // main camera, so imageToMove follows the pointer each drag frame.
            if (image.name == "Flav1")
            {
                if (image.gameObject.tag!="NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "Flav2")
            {
                if (image.gameObject.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "Flav3")
            {
                if (image.gameObject.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "Flav4")
            {
                if (image.gameObject.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "Flav5")
            {
                if (image.gameObject.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "table-egg")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "table-milk")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "table-sugar")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "table-butter")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "spoon")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }
            else if (image.name == "mixer")
            {
                if (image.tag != "NotMove")
                    imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }

        }
        else if (StaticVariables.gamePlayNo==2)
        {
            // Drag fires every frame of the gesture, so the canMoveBucket and canMoveBucket2 flags
            // let the bucket tweens trigger only once per state. The first branch plays the bucket
            // forward once; the second plays it back when canMoveBucket2 is set, and clears that
            // flag. Both set canDoorClose.
            if (image.name == "bucket")
            {
                if (image.tag != "NotMove" && StaticVariables.canMoveBucket==false)
                {
                    StaticVariables.canMoveBucket = true;
                    print("CanMoveBucket");
                    bucket.GetComponent<TweenPosition>().enabled=true;
                    bucket.GetComponent<TweenScale>().enabled=true;
                    print("CanMove1");
                    StaticVariables.canDoorClose = true;
                
                }
                else if (image.tag != "NotMove" && StaticVariables.canMoveBucket2)
                {
                    print("123321");
                    StaticVariables.canMoveBucket2 = false;
                    bucket.GetComponent<TweenPosition>().PlayReverse();
                    print("CanMove1");
                    StaticVariables.canDoorClose = true;
                }
            }
            else if (image.name == "bucketCap" &&  image.tag != "NotMove")
            {
                // Only the cap follows the pointer in stage 2, using imageToMove chosen in
                // BeginDrag.
                imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            }

        }
    }

    public void EndDrag(RectTransform image)
    {
        if (StaticVariables.gamePlayNo==1)
        {
            print("image : && tag && bool " + image.name + image.tag + StaticVariables.tableStuffAnimBool);
            if (image.name.StartsWith("Flav") && image.name != "Flav" + StaticVariables.flavourUsed)
                return;
            // While tableStuffAnimBool is false, each flavour flies to its own slot near y 355 in
            // local space, with x at -250, -109, 16, 146 and 274 for Flav1 to Flav5.
            if (image.name == "Flav1" && image.gameObject.tag!="NotMove"  && StaticVariables.tableStuffAnimBool==false)
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-250f, 354f, 0), "time", 0.25, "islocal", true));
                StartCoroutine("EnableFlavours", image.gameObject);

            }
            else if (image.name == "Flav2" && image.gameObject.tag != "NotMove" && StaticVariables.tableStuffAnimBool == false)
            {
                // Flav2 starts a linear TweenPosition as well as an iTween toward the same target.
                TweenPosition.Begin(imageToMove.gameObject, 0.25f ,new Vector3(-109f, 356, 0)).method = UITweener.Method.Linear;
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-109f, 356f, 0), "time", 0.25, "islocal", true));
                StartCoroutine("EnableFlavours", image.gameObject);
            }
            else if (image.name == "Flav3" && image.gameObject.tag != "NotMove" && StaticVariables.tableStuffAnimBool == false)
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(16, 356, 0), "time", 0.25, "islocal", true));
                StartCoroutine("EnableFlavours", image.gameObject);
            }
            else if (image.name == "Flav4" && image.gameObject.tag != "NotMove" && StaticVariables.tableStuffAnimBool == false)
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(146, 356, 0), "time", 0.25, "islocal", true));
                StartCoroutine("EnableFlavours", image.gameObject);
            }
            else if (image.name == "Flav5" && image.gameObject.tag != "NotMove" && StaticVariables.tableStuffAnimBool == false)
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(274, 356, 0), "time", 0.25, "islocal", true));
                StartCoroutine("EnableFlavours", image.gameObject);
            }
            else if ((image.name == "Flav1" || image.name == "Flav2" || image.name == "Flav3" || image.name == "Flav4" || image.name == "Flav5"))
            {
                if (image.gameObject.tag != "NotMove" && StaticVariables.tableStuffAnimBool == true  && StaticVariables.flavourFinshed==false)
                {
                    iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(204, -301, 0), "time", 0.25, "islocal", true));
                    StartCoroutine("EnableFlavours", image.gameObject);
                }
            }
            else if (image.name == "table-egg" && image.gameObject.tag != "NotMove")
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-128, -325, 0), "time", 0.25, "islocal", true));
                StartCoroutine("ResetEggs", image.gameObject);
            }
            else if (image.name == "table-milk" && image.gameObject.tag != "NotMove")
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(258, -116, 0), "time", 0.25, "islocal", true));
                StartCoroutine("ResetMilk", image.gameObject);
            }
            else if (image.name == "table-sugar" && image.gameObject.tag != "NotMove")
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-244, -104, 0), "time", 0.25, "islocal", true));
                // Sugar reuses ResetMilk because it needs only the plain visibility swap.
                StartCoroutine("ResetMilk", image.gameObject);
            }
            else if (image.name == "table-butter" && image.gameObject.tag != "NotMove")
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-231, -235, 0), "time", 0.25, "islocal", true));
                StartCoroutine("ResetButter", image.gameObject);
            }
            else if (image.name == "spoon" && image.gameObject.tag != "NotMove")
            {
                // Spoon and mixer are left at their targets after the move, with no reset.
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(222, -151, 0), "time", 0.25, "islocal", true));
            }
            else if (image.name == "mixer" && image.gameObject.tag != "NotMove")
            {
                iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(152, -196, 0), "time", 0.25, "islocal", true));
            }
            
        }
        else if (StaticVariables.gamePlayNo==2)
        {
            if (image.name == "bucketCap" && image.tag != "NotMove")
            {
               // The cap tweens to (365, -28) in local space over 0.25 s.
               iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(365, -28, 0), "time", .25, "islocal", true));
            }
        }
    }

    IEnumerator EnableFlavours(GameObject obj)
    {
        GameObject movedImage = imageToMove;
        yield return new WaitForSeconds(1f);
        StaticVariables.isFlavourSelect = false;
        obj.gameObject.GetComponent<Image>().enabled = true;
        movedImage.gameObject.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Same 0.3 s swap as ResetMilk, plus hiding "singleEgg", which BeginDrag showed.
    /// </summary>
    IEnumerator ResetEggs(GameObject obj)
    {
        GameObject movedImage = imageToMove;
        yield return new WaitForSeconds(0.3f);
        obj.GetComponent<Image>().enabled = true;
        movedImage.GetComponent<Image>().enabled = false;
        GameObject.Find("singleEgg").GetComponent<Image>().enabled = false;
    }

    IEnumerator ResetMilk(GameObject obj)
    {
        GameObject movedImage = imageToMove;
        yield return new WaitForSeconds(0.3f);
        obj.GetComponent<Image>().enabled = true;
        movedImage.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Also hides "emptyButter", which BeginDrag showed for the butter.
    /// </summary>
    IEnumerator ResetButter(GameObject obj)
    {
        GameObject movedImage = imageToMove;
        yield return new WaitForSeconds(0.3f);
        obj.GetComponent<Image>().enabled = true;
        movedImage.GetComponent<Image>().enabled = false;
        GameObject.Find("emptyButter").GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Timeline after Update starts it: wait 0.4 s, rotate the cap for 1.2 s, stop the rotation,
    /// wait 1 s, then retag. The cap becomes draggable about 2.6 s in, because every bucketCap
    /// branch checks for a tag other than "NotMove".
    /// </summary>
    IEnumerator BucketCapAnimation(GameObject obj)
    {
        yield return new WaitForSeconds(.4f);
        bucketCap.GetComponent<TweenRotation>().enabled = true;
        yield return new WaitForSeconds(1.2f);
        bucketCap.GetComponent<TweenRotation>().enabled = false;
        yield return new WaitForSeconds(1f);
        bucketCap.tag = "Untagged";
    }
    
    /// <summary>
    /// Static state is reset before the scene load so the next session starts from default flags.
    /// LoadLevel takes effect after the current frame, so the Find for "BgSound" still locates it.
    /// </summary>
    public void HomeButtonPressed()
    {
        StaticVariables.ResetAllVariables();
        SoundPlay.audioClipSound(0,0);
        Application.LoadLevel("Splash");
        Destroy(GameObject.Find("BgSound"));
    }
    
    public void objectVibration(GameObject obj)
    {
        
        // Each Begin call targets the tween on the same object toward -20 degrees on z over 0.5 s.
        // Together they leave it looping with BounceIn easing, which gives a wobble.
        TweenRotation.Begin(obj.gameObject, 0.5f, Quaternion.Euler(0, 0, -20)).style = UITweener.Style.Loop;
        TweenRotation.Begin(obj.gameObject, 0.5f, Quaternion.Euler(0, 0, -20)).method = UITweener.Method.BounceIn;
        TweenRotation.Begin(obj.gameObject, 0.5f, Quaternion.Euler(0, 0, -20)).style = UITweener.Style.Loop;
    }

    public void destroyObjectVibration(GameObject obj)
    {
        // Removing the TweenRotation stops the wobble, leaving the rotation wherever the tween
        // last set it.
        Destroy(obj.GetComponent<TweenRotation>());
    }
}

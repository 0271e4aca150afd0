/*
 * Controls one draggable puzzle piece through the phases held in
 * CS_StartPuzzleScript.gPuzzleState. At -4 the piece shrinks and floats up under negative gravity.
 * At 0 it drops once under normal gravity and can be dragged with the mouse. If it is released
 * inside the square around the detector, it snaps to finalPoint and locks; otherwise it shrinks
 * and goes to one of two return points. Each lock adds to the shared gCompletedPieceCount, and
 * reaching maxCard sets the state to 10. State -5 resets the piece and the shared count.
 */
using UnityEngine;

public class CS_NewPuzzleMover : MonoBehaviour {

    private Rigidbody2D rb;
    
    [SerializeField]
    private Transform returnPoint1;
    [SerializeField]
    private Transform returnPoint2;
    [SerializeField]
    private Transform finalPoint;
    [SerializeField]
    private GameObject detector;

    private SpriteRenderer sprite;
    /// <summary>
    /// This stays 0 until the one-time drop setup for state 0 has run, and it is reset at state -5.
    /// </summary>
    private int pCondition;
    private float x;
    private float y;
    private float rightX;
    /// <summary>
    /// This is 1 once the piece is placed. A locked piece ignores dragging and release and is
    /// pinned to finalPoint every frame.
    /// </summary>
    private int isLocked;
    private int maxCard;
    private float reduceSize;
    /// <summary>
    /// Half-width, in world units, of the square drop area around the detector.
    /// </summary>
    private float zone;
    private float left;
    private float right;
    private float top;
    private float bottom;
    /// <summary>
    /// This is 1 while the last drag position lies inside the drop area, and it is read on release.
    /// </summary>
    private int InZone;

    [SerializeField]
    private int sortingOrderTop = 200;
    [SerializeField]
    private int sortingOrderBottom = 1;

    private AudioSource audioTap;
    private AudioSource audioLock;
    private AudioSource audioReturn;

    // Use this for initialization
    void Start () {
        // Get Sounds
        AudioSource[] AS = GetComponents<AudioSource>();
        // Expects at least three AudioSource components on this object, in the order tap, lock,
        // return; with fewer, indexing throws.
        audioTap= AS[0];
        audioLock = AS[1];
        audioReturn = AS[2];

        rb = GetComponent<Rigidbody2D>();

        // The piece starts kinematic only if the state is -1 when Start runs; otherwise
        // isKinematic keeps its current value.
        if (CS_StartPuzzleScript.gPuzzleState == -1)
        {
            rb.isKinematic = true;
            isLocked = 0;
            InZone = 0;
        }

        sprite = GetComponent<SpriteRenderer>();
        pCondition = 0;
        // Number of locked pieces needed to complete the puzzle.
        maxCard = 40;
        reduceSize = 0.5f;
        zone = 0.25f;

    }

    void OnMouseDown()
    {
        // Any tap clears the hint flag, even when the piece cannot be picked up.
        CS_StartPuzzleScript.isPuzzleHintActive = false;
        if (CS_StartPuzzleScript.gPuzzleState == 0 && globalCS.gPause == 0 && isLocked == 0)
        {
            audioTap.Play();
            transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

            // Rotation is zeroed and frozen so the dragged piece stays upright, and the sorting
            // order draws it above the other pieces.
            rb.constraints = RigidbodyConstraints2D.FreezeRotation;

            sprite.sortingOrder = sortingOrderTop;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame while the state is -5. Each piece clears its own flags and the
        // shared count and releases its constraints so it can move freely again.
        if (CS_StartPuzzleScript.gPuzzleState == -5)
        {
            isLocked = 0;
            InZone = 0;
            pCondition = 0;
            CS_StartPuzzleScript.gCompletedPieceCount = 0;
            rb.constraints = RigidbodyConstraints2D.None;
        }

        if (CS_StartPuzzleScript.gPuzzleState == -4)
        {
            // While the state is -4, pieces are set to 0.75 scale and float upward.
            this.transform.localScale = new Vector3(0.75f, 0.75f, 0.0f);           
            rb.isKinematic = false;
            rb.gravityScale = -1.5f;
        }
            
        //Get Mouse screen position 
        x = Input.mousePosition.x;
        y = Input.mousePosition.y;

        // pCondition makes this drop setup run once per round, so it does not undo the later
        // scaling and physics changes made by dragging and locking.
        if (CS_StartPuzzleScript.gPuzzleState == 0 && pCondition == 0)
        {
            this.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
            rb.isKinematic = false;
            rb.gravityScale = 1f;
            pCondition = 1;
        }

        if (isLocked == 1)
        {
            // finalPoint's local position is written as this object's world position every frame,
            // which holds a locked piece in place.
            this.transform.position = new Vector3(finalPoint.transform.localPosition.x, finalPoint.transform.localPosition.y, finalPoint.transform.localPosition.z);

        }
        if(CS_StartPuzzleScript.gPuzzleState == 0)
        {
            // The drop area is recomputed each frame so it follows the detector. Example: a
            // detector at (2, 1) with zone 0.25 gives x in (1.75, 2.25) and y in (0.75, 1.25).
            left = detector.transform.position.x - zone;
            right = detector.transform.position.x + zone;
            top = detector.transform.position.y + zone;
            bottom = detector.transform.position.y - zone;
        }
    }

    void OnMouseDrag()
    {
        if (CS_StartPuzzleScript.gPuzzleState == 0 && globalCS.gPause == 0)
        {
            if (isLocked == 0)
            {
                // The mouse position cached in Update is converted to a world point 10 units from
                // the camera, and the piece is shown at full size while it is dragged.
                this.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10f));
                this.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);

                // The bounds are strict, so a piece exactly on an edge counts as outside.
                if (this.transform.position.x > left && this.transform.position.x < right && this.transform.position.y < top && this.transform.position.y > bottom)
                {
                    InZone = 1;
                }
                else
                {
                    InZone = 0;
                }
            }
        }
    }


    void OnMouseUp()
    {
        if (CS_StartPuzzleScript.gPuzzleState == 0 && globalCS.gPause == 0)
        {
          

            left = detector.transform.position.x - zone;
            right = detector.transform.position.x + zone;
            top = detector.transform.position.y + zone;
            bottom = detector.transform.position.y - zone;

            if (isLocked == 0)
            {
                // Placement uses InZone from the last drag frame, not the bounds recomputed just
                // above.
                if (InZone == 1)
                {
                    this.transform.position = new Vector3(finalPoint.transform.localPosition.x, finalPoint.transform.localPosition.y, finalPoint.transform.localPosition.z);
                    sprite.sortingOrder = sortingOrderBottom;
                    isLocked = 1;
                    rb.isKinematic = true;
                    this.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    checkPuzzleComplete();
                }
                else
                {
                    audioReturn.Play();
                    this.isLocked = 0;
                    this.transform.localScale = new Vector3(reduceSize, reduceSize, 0.0f);
                    // With ints, Random.Range excludes the upper bound and yields 1 to 5. Values 1
                    // to 3, three chances in five, pick returnPoint2, and 4 or 5 pick
                    // returnPoint1.
                    if (Random.Range(1, 6) < 4)
                    {
                        this.transform.position = new Vector3(returnPoint2.transform.localPosition.x, returnPoint2.transform.localPosition.y, returnPoint2.transform.localPosition.z);
                    }
                    else
                    {
                        this.transform.position = new Vector3(returnPoint1.transform.localPosition.x, returnPoint1.transform.localPosition.y, returnPoint1.transform.localPosition.z);
                    }
                    sprite.sortingOrder = sortingOrderBottom;
                    rb.constraints = RigidbodyConstraints2D.None;
                    rb.isKinematic = false;
                }
            }
        }
    }


    /// <summary>
    /// Freezes the locked piece in place, adds it to the shared total and sets state 10 when the
    /// total equals maxCard, 40.
    /// </summary>
    void checkPuzzleComplete()
    {
        audioLock.Play();
        rb.isKinematic = true;
        rb.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePosition;

        CS_StartPuzzleScript.gCompletedPieceCount = CS_StartPuzzleScript.gCompletedPieceCount + 1;

        if (CS_StartPuzzleScript.gCompletedPieceCount == maxCard)
        {
            CS_StartPuzzleScript.gPuzzleState = 10;
            print(CS_StartPuzzleScript.gPuzzleState);
        }

    }
}

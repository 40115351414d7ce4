/*
 * Drives the runner character: it moves right at forwardSpeed, jumps on space or left click while
 * grounded, and ends the run on hitting an obstacle. Update reads input into didJump, secondsLeft
 * and elapsedTime, which FixedUpdate turns into jump forces; FixedUpdate also refreshes isGrounded
 * for the next Update. Settings come from PlayerPrefs: PlayerSet picks the character animation,
 * and SoundControl 0 means sound on while 1 means off. Each crash increments the stored death
 * count and sets crashed for the end menu. On every third death it shows an interstitial ad, and
 * one death after each showing it requests a fresh one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;
using System.Runtime;

public class playerMovement : MonoBehaviour
{
    /// <summary>
    /// Set by a grounded press in Update; while it is true, FixedUpdate applies jump forces.
    /// </summary>
    private bool didJump;
    public float jumpSpeed;
    public float jumpSpeed2;
    private Vector3 velocity = Vector3.zero;
    public float maxSpeed = 20;
    public float maxSpeed2 = 3;
    public float forwardSpeed;
    public bool dead;
    /// <summary>
    /// Jump budget in seconds: a grounded press sets it to 1, and FixedUpdate counts it down to 0
    /// or below while pushing up.
    /// </summary>
    public float secondsLeft = 2f;
    Animator animator;
    public SpriteRenderer spriteRenderer;
    /// <summary>
    /// How long the jump input has been held in the current press; it resets to 0 on release and
    /// decides the short-hop boost in FixedUpdate.
    /// </summary>
    private float elapsedTime;
    public Transform GroundCheck1;
    public LayerMask ground_layers;
    public bool isGrounded;
    private int maxVelocityScalerX;
    public Sprite Dab;
    public AudioSource[] sounds;
    public AudioSource noise1;
    public bool crashed;
    public int playerSet;
    /// <summary>
    /// Death count persisted under "timesDied"; GameOver takes it modulo 3 to pace ads.
    /// </summary>
    public int timesDied;
    public int SoundControl;
    /// <summary>
    /// Latch, 0 or 1, so that one obstacle contact calls GameOver only once; OnTriggerExit2D clears
    /// it.
    /// </summary>
    public int pTouched;

    /// <summary>
    /// Current interstitial; RequestInterstitial replaces it with a newly loading one.
    /// </summary>
    private InterstitialAd interstitial;

    void Awake()
    {
        animator = GetComponent<Animator>();
        playerSet = PlayerPrefs.GetInt("PlayerSet");
        timesDied = PlayerPrefs.GetInt("timesDied");
        // GetComponent returns the first AudioSource, which is played as the jump sound; Start
        // also gathers every AudioSource into sounds.
        noise1 = GetComponent<AudioSource>();
        SoundControl = PlayerPrefs.GetInt("SoundControl");
    }

    void Start()
    {
        QualitySettings.vSyncCount = 1;
        GC.Collect();

        Application.targetFrameRate = 60;

        // Starts loading an interstitial when the level begins, so one may be ready by the third
        // death.
        RequestInterstitial();

        // SoundControl 0 means sound on, so the object tagged bgmusic plays; any other value stops
        // it.
        if (SoundControl == 0)
        {
            GameObject.FindGameObjectWithTag("bgmusic").GetComponent<AudioSource>().Play();
        }
        else
        {
            GameObject.FindGameObjectWithTag("bgmusic").GetComponent<AudioSource>().Stop();
        }

        spriteRenderer = GetComponent<SpriteRenderer>();

        playerSet = PlayerPrefs.GetInt("PlayerSet");

        // Values other than 0 and 1 leave the jump sound's enabled state as it is.
        if (SoundControl == 1)
        {

            noise1.enabled = false;
        }
        else if (SoundControl == 0)
        {
            noise1.enabled = true;
        }
        sounds = GetComponents<AudioSource>();

        // Any PlayerSet outside 1 to 4, including the default 0 when nothing was saved, falls back
        // to the player1 animation.
        if (playerSet == 1)
        {
            animator.SetTrigger("player1");
        }
        else if (playerSet == 2)
        {
            animator.SetTrigger("player2");
        }
        else if (playerSet == 3)
        {
            animator.SetTrigger("player3");
        }
        else if (playerSet == 4)
        {
            animator.SetTrigger("player4");
        }
        else
        {
            animator.SetTrigger("player1");
        }
    }

    void Update()
    {
        // Once dead is true, input is ignored.
        if (dead)
        {
            return;
        }

        // While crashed is true, the end flag on the first endMenu found is raised every frame.
        if (crashed)
        {
            FindObjectOfType<endMenu>().end = true;
        }



        // The animator's jump pose starts on any press, grounded or not; only the check below
        // requires ground.
        if (Input.GetKeyDown("space"))
        {
            animator.SetBool("didJump", true);
        }
        if (Input.GetMouseButtonDown(0))
        {
            animator.SetBool("didJump", true);

        }

        // A real jump needs a press this frame while grounded, and isGrounded holds the value from
        // the last FixedUpdate.
        if (Input.GetKeyDown("space") && isGrounded || (Input.GetMouseButtonDown(0) && isGrounded))
        {
            // Refilling the budget to 1 second lets FixedUpdate apply the main jump force again.
            secondsLeft = 1f;
            didJump = true;
            spriteRenderer.sprite = Dab;

            if (SoundControl == 0)
            {
                noise1.Play();
            }
        }

        if (Input.GetKeyUp("space") || Input.GetMouseButtonUp(0))
        {
            // if we let go of controls then tell the animator to stop jumping
            animator.SetBool("didJump", false);
            elapsedTime = 0;
        }
        // Counts the hold time in seconds; not holding resets it, so it measures only the current
        // press.
        if (Input.GetKey("space") || Input.GetMouseButton(0))
        {
            elapsedTime = elapsedTime + Time.deltaTime;
        }
        else
        {
            elapsedTime = 0;
        }

    }

    void FixedUpdate()
    {

        // The ground check runs before the dead test so isGrounded stays current; it tests a
        // circle of radius 0.3 at GroundCheck1 against ground_layers.
        isGrounded = Physics2D.OverlapCircle(GroundCheck1.position, 0.3f, ground_layers);


        if (dead)
        {
            return;
        }

        if (didJump)
        {

            // This loop completes within a single physics step, and isGrounded cannot change
            // inside it, so it adds jumpSpeed once per deltaTime slice until secondsLeft reaches 0
            // or below. With secondsLeft 1 and a 0.02 s fixed step, that is 50 AddForce calls at
            // once.
            while (secondsLeft > 0.0 && isGrounded)
            {
                secondsLeft -= Time.deltaTime;
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpSpeed);
            }

            // Small press for small jump
            if (elapsedTime < 0.5 && elapsedTime > 0.15)
            {

                // Adds jumpSpeed2 on every physics step while the hold time lies in this window,
                // so a tap shorter than 0.15 s gets no boost and holding past 0.5 s stops it.
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpSpeed2);

            }

        }


        // Forward motion bypasses the Rigidbody2D: the transform moves by forwardSpeed times
        // smoothDeltaTime each step, and a crash sets forwardSpeed to 0 to halt it.
        velocity.x = forwardSpeed;
        transform.position += velocity * Time.smoothDeltaTime;

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        // Coin contact is handed off by raising moreCoin on the first coinManager found.
        if (other.gameObject.tag == "Coin")
        {

            FindObjectOfType<coinManager>().moreCoin = true;

        }

        // A crash silences the jump sound, freezes physics by making the body kinematic, persists
        // the death count before GameOver reads it, and turns off this collider.
        if (other.gameObject.tag == "Obstacle")
        {

            noise1.enabled = false;
            GetComponent<Rigidbody2D>().isKinematic = true;
            timesDied++;
            PlayerPrefs.SetInt("timesDied", timesDied);
            forwardSpeed = 0;
            crashed = true;
            animator.SetTrigger("death");
            GetComponent<Collider2D>().enabled = false;

            // The pTouched latch keeps overlapping obstacle contacts from calling GameOver more
            // than once.
            if (pTouched == 0)
            {
                pTouched = 1;
                print("Test");
                GameOver();
            }

            Debug.Log("Times Died:" + timesDied);

        }

    }

    void OnTriggerExit2D(Collider2D other)
    {

        // Leaving a trigger reopens the latch and turns the collider back on.
        if (pTouched == 1)
        {
            pTouched = 0;
            GetComponent<Collider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Each call builds a new interstitial and load request and replaces the previous reference, so
    /// after one ad is shown, another needs a fresh request.
    /// </summary>
    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);

        // The builder registers a test device before Build; LoadAd then sends the request.
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("YOUR_TEST_DEVICE_ID").Build();

        interstitial.LoadAd(request);

    }

    /// <summary>
    /// Uses the death count the caller has already incremented: counts 3, 6 and 9 show an ad,
    /// counts 1, 4 and 7 load a new one, and counts 2 and 5 only stop the music.
    /// </summary>
    private void GameOver()
    {

        GameObject.FindGameObjectWithTag("bgmusic").GetComponent<AudioSource>().Stop();

        if (timesDied % 3 == 0)
        {

            // The AdMob interstitial comes first, with the AppLovin preloaded one as a fallback;
            // with neither ready, no ad shows.
            if (interstitial.IsLoaded())
            {
                interstitial.Show();

            }
            else if(AppLovin.HasPreloadedInterstitial())
            {
                AppLovin.ShowInterstitial();
            }

        }

        if (timesDied % 3 == 1)
        {
            RequestInterstitial();
        }

    }

}

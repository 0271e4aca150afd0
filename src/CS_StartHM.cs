/*
 * Runs the setup side of a hangman round through a static state code that other scripts read and
 * write. Start resets the shared counters, sets the timer to 120 seconds and leaves the state at
 * -6. StartButton moves it to -5, after which Update fills parallel word and clue lists, picks a
 * random index and instantiates objects for each character of that word, ending in state 0. The
 * timer, heart, bars, score labels and hanging figures poll these statics every frame rather than
 * being called from here.
 */
using UnityEngine;

public class CS_StartHM : MonoBehaviour
{
    
    /// <summary>
    /// Horizontal step between consecutive characters; the row's left edge comes from startXoffset
    /// instead, so the two together decide where the row sits around x = 0.
    /// </summary>
    [SerializeField] float xSpacing = 0.9f;
    /// <summary>
    /// World y at which every placeholder and letter object is instantiated.
    /// </summary>
    [SerializeField] float ypos = -1.95f;    
    [SerializeField] float startXoffset = 0.7f;
    /// <summary>
    /// Exclusive upper bound for the random word index, so the default 22 allows indices 0 to 21
    /// and only the first 22 word-clue pairs can be chosen; a value above the list length makes the
    /// lookup in LayBlanks throw.
    /// </summary>
    [SerializeField] int wordCount = 22;

    /// <summary>
    /// Prefabs indexed by role: 0 to 25 for the letters a to z, 26 for the placeholder under any
    /// non-space character and 28 for a space, so the array needs at least 29 entries.
    /// </summary>
    [SerializeField] GameObject[] blanks;

    /// <summary>
    /// Full round length. The time bar divides by it, so it must be non-zero; CS_TimeCounterScript
    /// counts down from it.
    /// </summary>
    public static float hmMaxSec;
    /// <summary>
    /// Remaining seconds, set to 120 in Start and then rewritten by CS_TimeCounterScript as
    /// hmMaxSec minus whole elapsed seconds; the time bar and the heart read it.
    /// </summary>
    public static float hmCurrentSec;

    /// <summary>
    /// Round state shared across scripts: -6 waits for StartButton, -5 builds the lists, -4 lays a
    /// new word and 0 is play, when the timer runs; any negative value makes the timer reset to
    /// zero, and CS_hangSP1 rearms its figure on 50.
    /// </summary>
    public static int gHangmanState;

    float lvStartPosition;
    /// <summary>
    /// Holds the character being laid; after LayBlanks it is left on the word's last character.
    /// </summary>
    public static char c;
    string s;

    /// <summary>
    /// The chosen word, published for other scripts once LayBlanks runs.
    /// </summary>
    public static string StringVariables;
    /// <summary>
    /// Clue taken from ClueList at the same index as the chosen word.
    /// </summary>
    public static string gClue1;
    /// <summary>
    /// Length of the chosen word including spaces, so "black cat" gives 9.
    /// </summary>
    public static int gNumberOfChar;
    /// <summary>
    /// Wrong-guess count, zeroed in Start; each CS_hangSP1 spawns its figure when this equals its
    /// deadManID.
    /// </summary>
    public static int gMiss;
    public static int gHit;
    /// <summary>
    /// Spaces in the chosen word, recounted from zero for each word; with gNumberOfChar it gives
    /// the letters to guess, 9 - 1 = 8 for "black cat".
    /// </summary>
    public static int gSpace;
    /// <summary>
    /// Round score, zeroed in Start and shown by CS_YourScoreValueHM.
    /// </summary>
    public static int gPlayerScoreHM;
    /// <summary>
    /// Count shown by CS_TotalWordGuessValue, zeroed in Start.
    /// </summary>
    public static int gTotalWordGuess;
    /// <summary>
    /// Numerator of the word-count bar, which divides by gSequenceMax (20 from Start), so
    /// gSequenceMax must stay non-zero.
    /// </summary>
    public static int gSequence;
    public static int gSequenceMax;
    public static int gIndex;          //index number from manageWordHM
    public static int gDestroy;        //counter for checking every fly out/destroyed blank on a screen
    public static int gLid;

    public static float gJustRedX;

    public static bool isClueActive;
    public static bool showMinus10;
    public static int gClueUsed;

    float xpos;

    /// <summary>
    /// Parallel lists: entry i of ClueList describes entry i of HMList, so both must be appended in
    /// the same order and in equal numbers or words get the wrong clue.
    /// </summary>
    System.Collections.Generic.List<string> HMList = new System.Collections.Generic.List<string>();
    System.Collections.Generic.List<string> ClueList = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Static fields keep their values across scene loads, so every shared counter is reset here;
    /// the stored best score comes from PlayerPrefs, which returns 0 when the key is absent.
    /// </summary>
    void Start()
    {
        
        // -6 is the idle state that only StartButton leaves.
        gHangmanState = -6;

        globalCS.PanelState = 20;
        gLid = -5;

        gMiss = 0;
        gHit = 0;
        gDestroy = 0;
        gSpace = 0;
        lvStartPosition = 0;

        // Both start at 120 so the time bar begins full; hmMaxSec is also the divisor of that bar.
        hmMaxSec = 120f;
        hmCurrentSec = 120f;
        globalCS.gHighScoreHM = PlayerPrefs.GetInt("DORVITEC_BestScore1HM");
        gPlayerScoreHM = 0;
        gTotalWordGuess = 0;
        gSequence = 0;
        // Denominator for the word-count bar's fill.
        gSequenceMax = 20;

        gClueUsed = 0;
        isClueActive = false;
        showMinus10 = false;
    }


    /// <summary>
    /// The two checks are separate ifs, so the frame that sees -5 also handles -4 and ends in state
    /// 0 with the word already laid out.
    /// </summary>
    void Update()
    {
        //create list of words for hangman
        if (gHangmanState == -5)
        {
           
            // Both builders append without clearing, so another pass through -5 would add a second
            // copy of every entry; word and clue stay paired because both lists grow alike.
            CreatWordList();
            CreatClueList();

            gHangmanState = -4;
        }

       
        // Entering -4 again lays a new word from the lists already built, without rebuilding them.
        if (gHangmanState == -4)
        {
            
            // Integer Random.Range excludes its upper bound; entries 0 and 1 are both "black cat",
            // so within the default range that word is twice as likely as any other.
            gIndex = UnityEngine.Random.Range(0, wordCount);    //wordCount = Hardcode manual setup                                                                
            
           
            // Per-word counters start from zero before the new word is laid; LayBlanks then counts
            // gSpace.
            gDestroy = 0;
            gSpace = 0;
            LayBlanks();
           
            
            // 0 is the play state in which CS_TimeCounterScript advances the clock.
            gHangmanState = 0;
        }

        
    }

    // The start panel's button: only the idle state -6 begins setup.
    public void StartButton()
    {
        // Also changes globalCS.PanelState from the 20 set in Start to 0.
        if (gHangmanState == -6) { gHangmanState = -5; globalCS.PanelState = 0; }
    }



    /// <summary>
    /// Reads the word and clue at gIndex, publishes them with the length, then walks the word left
    /// to right, instantiating at (xpos, ypos) and stepping xpos by xSpacing. Each character gets
    /// one base object, blanks[28] for a space or blanks[26] otherwise; a lowercase a to z also
    /// gets its letter prefab at the same spot, so an uppercase letter, digit or punctuation mark
    /// would get only the placeholder.
    /// </summary>
    void LayBlanks()
    {
        string lvTempString = HMList[gIndex];

        StringVariables = lvTempString;
        gClue1 = ClueList[gIndex];        
        gNumberOfChar = lvTempString.Length;

        // Shifts the row left by half the length times startXoffset; 2.0f keeps odd lengths from
        // truncating. For "ghost", n = 5 gives -(2.5 × 0.7) = -1.75, and steps of 0.9 then place
        // the characters at -1.75, -0.85, 0.05, 0.95 and 1.85.
        lvStartPosition = -((gNumberOfChar / 2.0f) * startXoffset);

        xpos = lvStartPosition;

        for (int i = 0; i < gNumberOfChar; i++)
        {
            c = lvTempString[i];

            if (c == ' ')
            {
                Instantiate(blanks[28], new Vector3(xpos, ypos, 0), transform.rotation);
            }
            else
            {
                Instantiate(blanks[26], new Vector3(xpos, ypos, 0), transform.rotation);
            }

            // Each letter's prefab index is its offset from 'a', so 'a' uses 0 and 'z' uses 25;
            // none of these match a space.
            if (c == 'a') { Instantiate(blanks[0], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'b') { Instantiate(blanks[1], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'c') { Instantiate(blanks[2], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'd') { Instantiate(blanks[3], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'e') { Instantiate(blanks[4], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'f') { Instantiate(blanks[5], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'g') { Instantiate(blanks[6], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'h') { Instantiate(blanks[7], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'i') { Instantiate(blanks[8], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'j') { Instantiate(blanks[9], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'k') { Instantiate(blanks[10], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'l') { Instantiate(blanks[11], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'm') { Instantiate(blanks[12], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'n') { Instantiate(blanks[13], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'o') { Instantiate(blanks[14], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'p') { Instantiate(blanks[15], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'q') { Instantiate(blanks[16], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'r') { Instantiate(blanks[17], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 's') { Instantiate(blanks[18], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 't') { Instantiate(blanks[19], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'u') { Instantiate(blanks[20], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'v') { Instantiate(blanks[21], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'w') { Instantiate(blanks[22], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'x') { Instantiate(blanks[23], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'y') { Instantiate(blanks[24], new Vector3(xpos, ypos, 0), transform.rotation); }
            if (c == 'z') { Instantiate(blanks[25], new Vector3(xpos, ypos, 0), transform.rotation); }


            // A space still takes a slot and moves xpos on, so the gap between words keeps its
            // width.
            if (c == ' ')
            {
                gSpace++;
            }

            xpos += xSpacing;
        }
    }

    /// <summary>
    /// Entries 0 and 1 are the same word. The order here must match CreatClueList entry for entry,
    /// since one shared index pairs each word with its clue. Every entry uses only lowercase
    /// letters and spaces, the characters LayBlanks gives a letter or space prefab.
    /// </summary>
    void CreatWordList()
    {
        HMList.Add("black cat");    //hardcode add more designed

        HMList.Add("black cat");
		HMList.Add("black crow");
		HMList.Add("bloodhound");
		HMList.Add("brain");
		HMList.Add("broomstick");
		HMList.Add("candles");
		HMList.Add("casket");
		HMList.Add("cemetery");
		HMList.Add("eyeballs");
		HMList.Add("fangs");
		HMList.Add("fingernails");
		HMList.Add("funnel web");
		HMList.Add("ghost");
		HMList.Add("goblin");
		HMList.Add("human flesh");
		HMList.Add("magic");
		HMList.Add("magic spell");
		HMList.Add("magic wand");
		HMList.Add("mansion");
		HMList.Add("poison");
		HMList.Add("potion");
		HMList.Add("pumpkin");
		HMList.Add("skull");
		HMList.Add("spiders");
		HMList.Add("tomestone");
		HMList.Add("werewolves");
		HMList.Add("willow tree");
		HMList.Add("witchcraft");
		HMList.Add("witches");
		HMList.Add("zombies");
		HMList.Add("bones");
		HMList.Add("skeleton");
		HMList.Add("cauldron");
		HMList.Add("monster");
		HMList.Add("mummies");
		HMList.Add("vampires");
		HMList.Add("spider web");
		HMList.Add("blood");
		HMList.Add("cemeteries");
		HMList.Add("afterlife");
		HMList.Add("beast");
		HMList.Add("bogeyman");
		HMList.Add("coffin");
		HMList.Add("corpse");
		HMList.Add("creepy");
		HMList.Add("crypt");
		HMList.Add("dead");
		HMList.Add("death");
		HMList.Add("eerie");
		HMList.Add("enchant");
		HMList.Add("fairy");
		HMList.Add("fog");
		HMList.Add("fantasy");
		HMList.Add("fright");
		HMList.Add("frighten");
		HMList.Add("frightening");
		HMList.Add("ghastly");
		HMList.Add("ghostly");
		HMList.Add("ghoul");
		HMList.Add("ghoulish");
		HMList.Add("gravestone");
		HMList.Add("gruesome");
		HMList.Add("halloween");
		HMList.Add("howling");
		HMList.Add("howl");
		HMList.Add("hocus pocus");
		HMList.Add("lantern");
		HMList.Add("macabre");
		HMList.Add("midnight");
		HMList.Add("misty");
		HMList.Add("mist");
		HMList.Add("moonlight");
        HMList.Add("full moon");
		HMList.Add("night");
		HMList.Add("nightmare");
		HMList.Add("ogre");
		HMList.Add("owl");
		HMList.Add("phantom");
		HMList.Add("pitchfork");
		HMList.Add("prank");
		HMList.Add("scarecrow");
		HMList.Add("scary");
		HMList.Add("scream");
		HMList.Add("shadow");
		HMList.Add("spell");
		HMList.Add("spooked");
		HMList.Add("spooky");
		HMList.Add("supernatural");
		HMList.Add("superstition");
		HMList.Add("thrilling");
		HMList.Add("tomb");
		HMList.Add("troll");
		HMList.Add("unearthly");
		HMList.Add("vampire");
		HMList.Add("warlock");
		HMList.Add("wicked");
		HMList.Add("wizard");
		HMList.Add("rats");
		HMList.Add("darkness");
		HMList.Add("crawlies");
		HMList.Add("snail");
		HMList.Add("spirit");
		HMList.Add("bloodsucker");
		HMList.Add("mummified");
		HMList.Add("bats");
		HMList.Add("cobweb");
		HMList.Add("crematorium");
		HMList.Add("hag");
        HMList.Add("sorcery");
        HMList.Add("toad");
        HMList.Add("undead");
        HMList.Add("petrified");
        HMList.Add("scare");
        HMList.Add("shaking");
        HMList.Add("weeping");
        HMList.Add("weeping willow");
        HMList.Add("costumes");
        HMList.Add("mask");
        HMList.Add("candy");
        HMList.Add("trick or treat");
        HMList.Add("bloodshot");
        HMList.Add("raven");
        HMList.Add("crow");
        HMList.Add("thunder");
        HMList.Add("lightning");
        HMList.Add("claws");
        HMList.Add("mushroom");
        HMList.Add("mouse");
        HMList.Add("mice");
        HMList.Add("snake");
        HMList.Add("axe");
        HMList.Add("worms");
        HMList.Add("frog");
        HMList.Add("frog legs");
        HMList.Add("stormy night");
        HMList.Add("fang");
        HMList.Add("possessed");
        HMList.Add("slime");
        HMList.Add("croak");
        HMList.Add("hairy");
        HMList.Add("dwarf");
        HMList.Add("creature");
        HMList.Add("squeamish");
        HMList.Add("blood cells");
        HMList.Add("morbid");
        HMList.Add("grim reaper");
        HMList.Add("fire");
        HMList.Add("ashes");
        HMList.Add("shackles");
        HMList.Add("chain");
        HMList.Add("cage");

    }

    /// <summary>
    /// Each clue sits at the same index as its word; the first clue appears twice, as the first
    /// word does, which keeps the pairing aligned.
    /// </summary>
    void CreatClueList()
    {
        ClueList.Add("Most of Europe considers it as a symbol of bad luck.");

        ClueList.Add("Most of Europe considers it as a symbol of bad luck.");
		ClueList.Add("Usually associated with dark omen and death in mythology.");
		ClueList.Add("Has a very keen sense of smell, used mainly in tracking.");
		ClueList.Add("Part of the body which lets animals make sense of things");
		ClueList.Add("Witches use this to fly around.");
		ClueList.Add("Flickers in the dark, cold night.");
		ClueList.Add("Small ornamental box or chest for holding valuable objects.");
		ClueList.Add("Large burial ground.");
		ClueList.Add("An object that you might find in a witches magic brew.");
		ClueList.Add("Beware of a vampire bite");
		ClueList.Add("Part of your hands.");
		ClueList.Add("The venom is lethal.");
		ClueList.Add("The soul of a dead person.");
		ClueList.Add("A mischievous, ugly creature resembling a dwarf.");
		ClueList.Add("Zombies main diet.");
		ClueList.Add("The use of mysterious or supernatural forces.");
		ClueList.Add("Can be cast onto people.");
		ClueList.Add("Use for casting magic spells or performing conjuring tricks.");
		ClueList.Add("Sometimes these place are haunted.");
		ClueList.Add("Deadly when consumed.");
		ClueList.Add("Liquid with healing, magical, or poisonous properties.");
		ClueList.Add("Can be turn into lanterns during Halloween.");
		ClueList.Add("Part of a skeleton.");
		ClueList.Add("8 legged crawlies.");
		ClueList.Add("Large, flat inscribed stone standing or laid over a grave.");
		ClueList.Add("If you are bitten, you become this creature.");
		ClueList.Add("Known to gives hope, a sense of belonging, and safety.");
		ClueList.Add("The practice of magical skills and spells.");
		ClueList.Add("Can cast a nasty spell on you if you are not careful.");
		ClueList.Add("Refer to as the living dead.");
		ClueList.Add("Remain after you die for a long time.");
		ClueList.Add("They are everywhere in a cemetery.");
		ClueList.Add("A large kettle or boiler.");
		ClueList.Add("A large, ugly, and frightening imaginary creature.");
		ClueList.Add("Wrapped in bandages.");
		ClueList.Add("They look very pale and have no mirror reflection.");
		ClueList.Add("Built from silk, which is produced within the body.");
		ClueList.Add("The human body manufactures these.");
		ClueList.Add("Where the dead are buried.");
		ClueList.Add("Many cultures and religions teach that death is not the end.");
		ClueList.Add("A compilation of many different animals.");
		ClueList.Add("Mythical creature used by adults to frighten children.");
		ClueList.Add("Box or chest for the display or burying of a corpse.");
		ClueList.Add("Another term for a dead body.");
		ClueList.Add("Another word for scary.");
		ClueList.Add("Underground vault beneath a church, used as a burial place.");
		ClueList.Add("No longer alive.");
		ClueList.Add("The end of the life of a person or organism.");
		ClueList.Add("Strange and frightening");
		ClueList.Add("Fill someone with great delight.");
		ClueList.Add("Extremely beautiful—more beautiful than humans can imagine—but not all.");
		ClueList.Add("Most likely to occur at night or near dawn.");
		ClueList.Add("Idea with no basis in reality.");
		ClueList.Add("A sudden intense feeling of fear.");
		ClueList.Add("Afraid or anxious.");
		ClueList.Add("Making someone afraid or anxious.");
		ClueList.Add("Causing great horror or fear.");
		ClueList.Add("Eerie and unnatural.");
		ClueList.Add("Rob graves and feed on dead bodies.");
		ClueList.Add("Morbidly interested in death or disaster.");
		ClueList.Add("Marks a grave.");
		ClueList.Add("Causing repulsion or horror.");
		ClueList.Add("Celebrated by children dressing up in frightening masks and costumes.");
		ClueList.Add("Producing a long, doleful cry or wailing sound.");
		ClueList.Add("A long, doleful cry.");
		ClueList.Add("Meaningless talk designed to trick someone or conceal the truth.");
		ClueList.Add("Used at night.");
		ClueList.Add("Disturbing because concerned with or causing a fear of death.");
		ClueList.Add("Middle of the night.");
		ClueList.Add("Not clear.");
		ClueList.Add("Cloud of tiny water droplets suspended in the atmosphere.");
		ClueList.Add("Light produced by the moon.");
		ClueList.Add("In which its whole disc is illuminated.");
		ClueList.Add("Opposite to day.");
		ClueList.Add("A bad and scary dream.");
		ClueList.Add("A man-eating giant.");
		ClueList.Add("A nocturnal bird of prey with large eyes.");
		ClueList.Add("A figment of the imagination.");
		ClueList.Add("Tool used for lifting hay.");
		ClueList.Add("A trick played on someone.");
		ClueList.Add("An object made to resemble a human figure to scare birds.");
		ClueList.Add("Frightening or causing fear.");
		ClueList.Add("Piercing cries expressing extreme emotion or pain.");
		ClueList.Add("A body coming between rays of light and a surface.");
		ClueList.Add("Can be cast onto someone.");
		ClueList.Add("Frighten or unnerve.");
		ClueList.Add("Sinister or ghostly in a way that causes fear and unease.");
		ClueList.Add("Ghosts and evil spirits are .... ");
		ClueList.Add("Some people believe in it.");
		ClueList.Add("Causing excitement.");
		ClueList.Add("For burying the dead.");
		ClueList.Add("An ugly creature depicted as either a giant or a dwarf.");
		ClueList.Add("Unnatural or mysterious, especially in a disturbing way.");
		ClueList.Add("Feed on human blood.");
		ClueList.Add("Practice the black art of sorcery.");
		ClueList.Add("Evil or morally wrong.");
		ClueList.Add("Has magical powers.");
		ClueList.Add("Found in underground sewers.");
		ClueList.Add("When there is no light.");
		ClueList.Add("It give you a feeling of fear or disgust.");
		ClueList.Add("It can withdraw its whole body into its shell.");
		ClueList.Add("Supernatural being.");
		ClueList.Add("Animal that sucks blood.");
		ClueList.Add("Preserve a body by embalming and wrapping it in cloth.");
		ClueList.Add("Flying mammals.");
		ClueList.Add("Find these in old abandon mansions.");
		ClueList.Add("A place where a dead person's body is cremated.");
		ClueList.Add("Ugly old woman.");
		ClueList.Add("The use of magic, especially black magic.");
		ClueList.Add("Has drier, wart-covered, leathery skin.");
		ClueList.Add("Technically dead but still animate.");
		ClueList.Add("So frightened that one is unable to move.");
		ClueList.Add("A sudden attack of fright.");
		ClueList.Add("Cause to tremble.");
		ClueList.Add("Shedding tears.");
		ClueList.Add("A type of tree.");
		ClueList.Add("Worn during Halloween night.");
		ClueList.Add("Face covering.");
		ClueList.Add("A treat.");
		ClueList.Add("Occurs during Halloween.");
		ClueList.Add("Inflamed with blood, typically as a result of tiredness.");
		ClueList.Add("You find them where there are witches.");
        ClueList.Add("A large bird with mostly glossy black plumage.");
        ClueList.Add("Loud rumbling or crashing noise.");
        ClueList.Add("Light up the sky during a thunder storm.");
        ClueList.Add("You will find these on birds, lizards and some mammals.");
        ClueList.Add("Takes the form of a domed cap on a stalk.");
        ClueList.Add("Small creature that typically has a pointed snout.");
        ClueList.Add("A small creature with a long tail.");
        ClueList.Add("It is limbless and has no eyelids.");
        ClueList.Add("Made with iron with a steel edge and wooden handle.");
        ClueList.Add("Wiggly creatures.");
        ClueList.Add("Hop and found near ponds.");
        ClueList.Add("Belong to a creature found near water.");
        ClueList.Add("Opposite to a calm night.");
        ClueList.Add("Large sharp tooth.");
        ClueList.Add("Controlled by an evil spirit.");
        ClueList.Add("Unpleasantly thick and slippery liquid substance.");
        ClueList.Add("Characteristic deep hoarse sound.");
        ClueList.Add("Lots of hair.");
        ClueList.Add("A very short person.");
        ClueList.Add("An animal, as distinct from a human being.");
        ClueList.Add("Easily made to feel sick or disgusted.");
        ClueList.Add("Is manufacture in the human body.");
        ClueList.Add("Abnormal and unhealthy interest in disturbing and unpleasant subjects.");
        ClueList.Add("Cloaked skeleton wielding a large scythe.");
        ClueList.Add("Use for cooking or burning.");
        ClueList.Add("Powdery residue.");
        ClueList.Add("Used to fasten wrists or ankles.");
        ClueList.Add("Sometime they are linked together.");
        ClueList.Add("Structure made of bars or wires.");
    }

}

using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

/// <summary>One test for each job of shared/JOBS.md, with the rules that the job rests on.</summary>
public class JobTests
{
    [Fact]
    public void Menu_StartsTheGameAndQuits()
    {
        // New clears Engine.QuitRequested, so the final assertion shows that QuitGame itself set
        // it.
        New();
        var menu = Add<PerehodScense>("Canvas");
        AssertLoads("Game", menu.LoadGameScene);
        menu.QuitGame();
        Assert.True(Engine.QuitRequested);
    }

    /// <summary>
    /// Each door gives the scene its click loads; the disabled-collider Dali case stays in "Level",
    /// the scene New loaded, so a click on a disabled collider reaches no script.
    /// </summary>
    [Fact]
    public void Doors_ClickLoadsTheirScene()
    {
        Assert.Equal("Game6", ClickDoor<Dali>());
        Assert.Equal("Menu", ClickDoor<Finn>());
        Assert.Equal("Game3", ClickDoor<Game3Button>());
        Assert.Equal("Game4", ClickDoor<Game4Trigger>());
        Assert.Equal("Game8", ClickDoor<Game8Button>());
        Assert.Equal("Game7", ClickDoor<Perd>());
        Assert.Equal("Game2", ClickDoor<Perr>());
        Assert.Equal("Game5", ClickDoor<preeq>());
        Assert.Equal("Level", ClickDoor<Dali>(colliderEnabled: false));
        New();
        var dot = Add<Dot>("Canvas");
        AssertLoads("Menu", dot.GoToMenu);
        AssertLoads("Game2", dot.GoToGame2);
    }

    /// <summary>
    /// One 0.1 s frame runs before the click, and the returned name is whatever scene is active
    /// afterwards.
    /// </summary>
    static string ClickDoor<T>(bool colliderEnabled = true) where T : MonoBehaviour, new()
    {
        New();
        var door = Body<BoxCollider2D>("Door");
        door.AddComponent<T>();
        door.GetComponent<BoxCollider2D>().enabled = colliderEnabled;
        Run(0.1f);
        Engine.Click(door);
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// The level reads its twelve pieces from fields named Piece1 to Piece12, which are set by
    /// reflection; a missing field makes GetField return null and the SetValue call throw.
    /// </summary>
    static (NewBehaviourScript, GameObject[]) RotationPuzzle()
    {
        New();
        var level = Add<NewBehaviourScript>("GameManager");
        (level.GameOverPanel, level.WinPanel, level.Kinnn, level.Timm1) = (Panel(), Panel(), Panel(), Timer());
        var pieces = Enumerable.Range(1, 12).Select(number =>
        {
            var piece = Body<BoxCollider2D>("Piece" + number);
            piece.AddComponent<Now>();
            typeof(NewBehaviourScript).GetField("Piece" + number).SetValue(level, piece);
            return piece;
        }).ToArray();
        return (level, pieces);
    }

    /// <summary>
    /// Pieces 3 to 12 get one click each, which turns them to 90 as the assertion on piece 1 shows.
    /// Piece 2 is set to 90.00001, so the win after piece 1's click shows that the check accepts a
    /// z this close to 90. The 0.5 s run gives the level frames to find the puzzle unsolved first.
    /// </summary>
    [Fact]
    public void RotationPuzzle_AllPiecesAt90Win()
    {
        var (level, pieces) = RotationPuzzle();
        Run(1.5f);
        foreach (var piece in pieces.Skip(2))
            Engine.Click(piece);
        pieces[1].transform.eulerAngles = new Vector3(0, 0, 90.00001f);
        Run(0.5f);
        Assert.False(level.WinPanel.activeSelf);
        Engine.Click(pieces[0]);
        Assert.Equal(90, pieces[0].transform.eulerAngles.z);
        AssertWins(level.Timm1, level.WinPanel, level.Kinnn, 1.5f);
        AssertLoads("Game1", level.GoToGame1);
    }

    /// <summary>
    /// Piece 1 gets four clicks in all: 4 × 90 = 360, which the stub's eulerAngles wraps to 0, so
    /// the puzzle never counts as solved and the 11 s timer runs out.
    /// </summary>
    [Fact]
    public void RotationPuzzle_PieceTurnedFourTimesIsNotSolvedAndTheTimerLoses()
    {
        var (level, pieces) = RotationPuzzle();
        foreach (var piece in pieces.Concat(Enumerable.Repeat(pieces[0], 3)))
            Engine.Click(piece);
        Assert.Equal(0, pieces[0].transform.eulerAngles.z);
        AssertLoses(level.Timm1, level.GameOverPanel, 11);
        Assert.False(level.WinPanel.activeSelf);
        AssertLoads("Menu", level.GoToMenu);
    }

    /// <summary>
    /// Bank1 and Bank2 are the two targets, WinChecker owns the win panels, and Pers runs the 18 s
    /// timer and its load buttons.
    /// </summary>
    static (Bank1, Bank2, WinChecker, Pers) TwoTargets()
    {
        New();
        var (bank1, bank2) = (Add<Bank1>("Bank1"), Add<Bank2>("Bank2"));
        var checker = Add<WinChecker>("WinChecker");
        (checker.Win, checker.Can) = (Panel(), Panel());
        var timer = Add<Pers>("Timer");
        (timer.LevelTimerText, timer.TimeUpPanel) = (Timer(), Panel());
        return (bank1, bank2, checker, timer);
    }

    /// <summary>
    /// Enter makes a new body on each call, so the second "starr1" is a separate object, and
    /// Find("star1") at the exit gets the only star1 there is. Bank1 is left with star2, star3,
    /// star4 and starr1, which is no win, so the leaver is dropped and the other name fills no
    /// slot; a fresh star1 then wins.
    /// </summary>
    [Fact]
    public void TwoTargets_AllStarsInBothWin_ALeaverOrOtherNameCountsNot()
    {
        var (bank1, bank2, checker, timer) = TwoTargets();
        Run(1.5f);
        Enter(bank2, "starr1", "starr2", "starr3", "starr4");
        Enter(bank1, "star1", "star2", "star3", "starr1");
        Engine.TriggerExit(bank1.gameObject, GameObject.Find("star1"));
        Enter(bank1, "star4");
        Run(0.5f);
        Assert.False(checker.Win.activeSelf);
        Enter(bank1, "star1");
        AssertWins(timer.LevelTimerText, checker.Win, checker.Can, 2);
    }

    [Fact]
    public void TwoTargets_LeftAloneLose()
    {
        var (_, _, _, timer) = TwoTargets();
        AssertLoses(timer.LevelTimerText, timer.TimeUpPanel, 18);
        AssertLoads("Game", timer.LoadGameScene);
        AssertLoads("Game1", timer.LoadGame1Scene);
        AssertLoads("Menu", timer.LoadMenuScene);
    }

    /// <summary>
    /// The three hazards share one scene, so the bodies of earlier hazards stay; each hits name
    /// differs, which keeps GameObject.Find pointed at the body just entered.
    /// </summary>
    [Fact]
    public void Hazards_NamedStarShowsThePanelAndFreezes()
    {
        New();
        var kone = Add<Kone>("Hazard");
        kone.Konestt = Panel();
        AssertHazard(kone, kone.Konestt, passes: "starr1", hits: "star4", destroys: true);
        var konest = Add<Konest>("Hazard");
        konest.Konestt = Panel();
        AssertHazard(konest, konest.Konestt, passes: "gm1", hits: "starr3", destroys: true);
        var handler = Add<StarHitHandler>("Hazard");
        handler.HitPanel = Panel();
        AssertHazard(handler, handler.HitPanel, passes: "gm1", hits: "starr2", destroys: false);
    }

    /// <summary>
    /// timeScale is set to 1 first because New and the previous hazard's hit both leave it at 0,
    /// and the freeze check needs a change to see. The passes name must leave the panel and
    /// timeScale untouched.
    /// </summary>
    static void AssertHazard(MonoBehaviour hazard, GameObject panel, string passes, string hits, bool destroys)
    {
        Time.timeScale = 1;
        Enter(hazard, passes);
        Assert.False(panel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Enter(hazard, hits);
        Assert.True(panel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(destroys, GameObject.Find(hits) == null);
    }

    /// <summary>
    /// StarLevelController is itself the zone, so stars are entered straight into it; its timer
    /// starts at 15.
    /// </summary>
    static StarLevelController StarZone()
    {
        New();
        var level = Add<StarLevelController>("Zone");
        (level.Timmq1, level.LoseScreen, level.winn, level.NextLevelScreen) = (Timer(), Panel(), Panel(), Panel());
        return level;
    }

    /// <summary>
    /// Star1 to star4 must all be inside at once: after star1 leaves, star4 joins and starr1 is
    /// present, yet no win follows until star1 comes back.
    /// </summary>
    [Fact]
    public void StarZone_AllFourInsideWin_ALeaverOrOtherNameCountsNot()
    {
        var level = StarZone();
        Run(1.5f);
        Enter(level, "star1", "star2", "star3", "starr1");
        Engine.TriggerExit(level.gameObject, GameObject.Find("star1"));
        Enter(level, "star4");
        Run(0.5f);
        Assert.False(level.winn.activeSelf);
        Enter(level, "star1");
        AssertWins(level.Timmq1, level.winn, level.NextLevelScreen, 1.5f);
    }

    [Fact]
    public void StarZone_LeftAloneLoses()
    {
        var level = StarZone();
        AssertLoses(level.Timmq1, level.LoseScreen, 15);
    }

    /// <summary>
    /// Zone1 to Zone4 take Active to Active3 in order; the win test shows that zone n wants gmn,
    /// and gm2 in Zone1 does not count.
    /// </summary>
    static (Gool, MonoBehaviour[]) DropZones()
    {
        New();
        var level = Add<Gool>("Gool");
        (level.Win, level.NextPanel, level.Falll, level.Timzz) = (Panel(), Panel(), Panel(), Timer());
        return (level, new MonoBehaviour[] { Add<Active>("Zone1"), Add<Active1>("Zone2"), Add<Active2>("Zone3"), Add<Active3>("Zone4") });
    }

    [Fact]
    public void DropZones_EachInItsZoneWin_ALeaverOrOtherNameCountsNot()
    {
        var (level, zones) = DropZones();
        Run(1.5f);
        // Zone1 holds gm2 and gm1 until gm1 leaves; with the other zones filled, only gm1's return
        // wins.
        Enter(zones[0], "gm2", "gm1");
        Engine.TriggerExit(zones[0].gameObject, GameObject.Find("gm1"));
        Enter(zones[1], "gm2");
        Enter(zones[2], "gm3");
        Enter(zones[3], "gm4");
        Run(0.5f);
        Assert.False(level.Win.activeSelf);
        Enter(zones[0], "gm1");
        AssertWins(level.Timzz, level.Win, level.NextPanel, 1.5f);
    }

    [Fact]
    public void DropZones_LeftAloneLose()
    {
        var (level, _) = DropZones();
        AssertLoses(level.Timzz, level.Falll, 15);
        AssertLoads("Game4", level.GoToGame4);
        AssertLoads("Menu", level.Muen);
    }

    /// <summary>
    /// Each row starts with its renderer off; its BoxCollider2D is what lets Engine.Click reach the
    /// RowSelector.
    /// </summary>
    static (Control, GameObject[]) Rows()
    {
        New();
        var level = Add<Control>("Control");
        (level.Wind, level.Nexd, level.Fadl, level.TimerText) = (Panel(), Panel(), Panel(), Timer());
        var rows = Enumerable.Range(1, 5).Select(number =>
        {
            var row = Body<BoxCollider2D>("r" + number);
            row.AddComponent<RowSelector>();
            row.AddComponent<SpriteRenderer>().enabled = false;
            return row;
        }).ToArray();
        return (level, rows);
    }

    /// <summary>
    /// The clicks go r1, r1, r2, r3, r4. The first click turns r1's collider off and its renderer
    /// on, so the second click reaches nothing and four rows are counted; r5 makes five and wins.
    /// </summary>
    [Fact]
    public void Rows_AllFivePickedWin_ARowCountsOnce()
    {
        var (level, rows) = Rows();
        Run(1.5f);
        foreach (var row in rows.Take(4).Prepend(rows[0]))
            Engine.Click(row);
        Assert.False(rows[0].GetComponent<BoxCollider2D>().enabled);
        Assert.True(rows[0].GetComponent<SpriteRenderer>().enabled);
        Run(0.5f);
        Assert.False(level.Wind.activeSelf);
        Engine.Click(rows[4]);
        AssertWins(level.TimerText, level.Wind, level.Nexd, 1.5f);
    }

    [Fact]
    public void Rows_LeftAloneLose()
    {
        var (level, _) = Rows();
        AssertLoses(level.TimerText, level.Fadl, 20);
        AssertLoads("Game7", level.GoToGame7);
        AssertLoads("Menu", level.Muen);
    }

    /// <summary>
    /// All seven tiles write to one shared RemainingText, so the count it shows is the level-wide
    /// number still to click.
    /// </summary>
    static (NumberLevelController, GameObject[]) NumberTiles()
    {
        New();
        var level = Add<NumberLevelController>("Numbers");
        (level.TimerText, level.Win, level.NextPanel, level.GameOverPanel) = (Timer(), Panel(), Panel(), Panel());
        var remaining = Add<Text>("RemainingText");
        var tiles = Enumerable.Range(1, 7).Select(number =>
        {
            var tile = Body<CircleCollider2D>("num" + number);
            tile.AddComponent<NumberPadController>().RemainingText = remaining;
            tile.AddComponent<SpriteRenderer>();
            return tile;
        }).ToArray();
        return (level, tiles);
    }

    /// <summary>
    /// Two clicks on num1 leave "6", so a tile counts once and is hidden. Five more give "1" with
    /// no win; num7 wins, with a next panel 1 s later.
    /// </summary>
    [Fact]
    public void NumberTiles_AllSevenClickedWin_ATileCountsOnce()
    {
        var (level, tiles) = NumberTiles();
        var remaining = tiles[0].GetComponent<NumberPadController>().RemainingText;
        Run(1.5f);
        Engine.Click(tiles[0]);
        Engine.Click(tiles[0]);
        Assert.Equal("6", remaining.text);
        Assert.False(tiles[0].GetComponent<SpriteRenderer>().enabled);
        foreach (var tile in tiles.Skip(1).Take(5))
            Engine.Click(tile);
        Run(0.5f);
        Assert.Equal("1", remaining.text);
        Assert.False(level.Win.activeSelf);
        Engine.Click(tiles[6]);
        AssertWins(level.TimerText, level.Win, level.NextPanel, 1);
    }

    [Fact]
    public void NumberTiles_LeftAloneLose()
    {
        var (level, _) = NumberTiles();
        AssertLoses(level.TimerText, level.GameOverPanel, 30);
        AssertLoads("Game5", level.Reds);
        AssertLoads("Menu", level.Home);
    }

    static PauseLevelController PauseLevel()
    {
        New();
        var level = Add<PauseLevelController>("Pause");
        (level.PausePanel, level.Fulla, level.TimerText) = (Panel(), Panel(), Timer());
        return level;
    }

    /// <summary>
    /// After 1.5 s the 20 s timer reads 19; three more seconds while paused leave it at 19, so
    /// pausing stops the countdown.
    /// </summary>
    [Fact]
    public void PauseLevel_PauseFreezesTheTimer()
    {
        var level = PauseLevel();
        Run(1.5f);
        level.Butonr();
        Assert.True(level.PausePanel.activeSelf);
        Run(3);
        Assert.Equal("19", level.TimerText.text);
    }

    [Fact]
    public void PauseLevel_LeftAloneLoses()
    {
        var level = PauseLevel();
        AssertLoses(level.TimerText, level.Fulla, 20);
        AssertLoads("Game8", level.GoToGame8);
        AssertLoads("Menu", level.GoToMenu);
        AssertLoads("Finish", level.GoToFinish);
    }

    static TimedGameController FinishTimed()
    {
        New();
        var level = Add<TimedGameController>("Timed");
        (level.TimerText, level.LosePanel, level.FinishPanel, level.FinishDelayedPanel) = (Timer(), Panel(), Panel(), Panel());
        return level;
    }

    /// <summary>
    /// OnFinish alone wins, with no pieces involved; the delayed panel follows 1.5 s later.
    /// </summary>
    [Fact]
    public void FinishTimed_OnFinishShowsBothPanelsAndStopsTheTimer()
    {
        var level = FinishTimed();
        Run(1.5f);
        level.OnFinish();
        AssertWins(level.TimerText, level.FinishPanel, level.FinishDelayedPanel, 1.5f);
    }

    [Fact]
    public void FinishTimed_LeftAloneLoses()
    {
        var level = FinishTimed();
        AssertLoses(level.TimerText, level.LosePanel, 80);
        AssertLoads("Puzzle", level.LoadPuzzleScene);
        AssertLoads("Menu", level.LoadMenuScene);
    }

    static TimedPuzzleController FindLevel()
    {
        New();
        var level = Add<TimedPuzzleController>("Find");
        (level.Win, level.Fall, level.TimerText) = (Panel(), Panel(), Timer());
        return level;
    }

    /// <summary>
    /// Find wins at once; the timer still reads 19 three seconds later, so it stopped at that
    /// moment.
    /// </summary>
    [Fact]
    public void FindLevel_FindWinsAndStopsTheTimer()
    {
        var level = FindLevel();
        Run(1.5f);
        level.Find();
        Assert.True(level.Win.activeSelf);
        Run(3);
        Assert.Equal("19", level.TimerText.text);
    }

    [Fact]
    public void FindLevel_LeftAloneLoses()
    {
        var level = FindLevel();
        AssertLoses(level.TimerText, level.Fall, 20);
        AssertLoads("Puzzle", level.LoadPuzzleScene);
        AssertLoads("Game3", level.LoadGame3Scene);
        AssertLoads("Menu", level.LoadMenuScene);
    }

    /// <summary>
    /// Children named 1 to 30 sit under List at x 1 to 30; after one frame child n is at 31 − n, so
    /// child 1 is at 30 and child 30 at 1. The "List/n" path finds each child by its hierarchy.
    /// </summary>
    [Fact]
    public void ListReverser_ChildrenSwapPlaces()
    {
        New();
        var list = new GameObject("List");
        for (var number = 1; number <= 30; number++)
        {
            var child = new GameObject(number.ToString());
            child.transform.parent = list.transform;
            child.transform.position = new Vector3(number, 0, 0);
        }
        Add<ListReverser>("Reverser");
        Run(0.1f);
        for (var number = 1; number <= 30; number++)
            Assert.Equal(31 - number, GameObject.Find("List/" + number).transform.position.x);
    }

    /// <summary>
    /// Run(0.3f) is three 0.1 s frames, and 9 degrees means 3 per frame at this frame length.
    /// </summary>
    [Fact]
    public void SpinningObject_Turns3DegreesEachFrame()
    {
        New();
        var spinner = Add<SpinningObject>("Spinner");
        Run(0.3f);
        Assert.Equal(9, spinner.transform.eulerAngles.z);
    }
}

// Plays Unity's part for the game's scripts: builds the scene that a scene file would hold, runs
// frames on the Unity stand-in, feeds touches, makes the calls that the rest of the game would
// make, and prints what came out.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Infrastructure.PurchaseSystem;
using ChartboostSDK;
using UnityEngine;

// Length in seconds of every frame unless a call says otherwise: eight frames make a second, so
// the egg section's 16 frames cover two seconds.
const float Frame = 0.125f;

// The scene: the uScript master, the main camera, the global event nodes, the kitchen module and
// its egg, the score with two stars, the ad controller.
uScript_MasterComponent master = new GameObject("uScript").AddComponent<uScript_MasterComponent>();
// The tag and the Camera component are the two things CameraMgr.GetCameraByTag looks up:
// FindWithTag for the object, then GetComponent<Camera> on it.
GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
cameraObject.transform.position = new Vector3(0, 0, -10);
cameraObject.AddComponent<Camera>();
uScript_PostEffect postEffect = cameraObject.AddComponent<uScript_PostEffect>();
GameObject events = new GameObject("Events");
uScript_Update update = events.AddComponent<uScript_Update>();
uScript_TouchFingerGestures gestures = events.AddComponent<uScript_TouchFingerGestures>();

GameObject moduleObject = new GameObject("Pan");
InstantModul module = moduleObject.AddComponent<InstantModul>();
moduleObject.AddComponent<Event_InstantModule_Done_Component>();
GameObject egg = new GameObject("Egg");
ItemAssetController item = egg.AddComponent<ItemAssetController>();
item.CurrentObjectState = "EggBreak";
// SetUpPourAnimation renames the egg's sprite from egg_whole to this ResultAssetId.
item.ResultAssetId = "egg_poured";
egg.AddComponent<UISprite>().spriteName = "egg_whole";
egg.AddComponent<Animation>().AddClip("Break", 0.5f);
GameObject fx = new GameObject("FX");
fx.transform.parent = egg.transform;
ParticleSystem particles = fx.AddComponent<ParticleSystem>();
// The effect starts inactive under the egg; the loop after the drop reports the frame on which it
// turns on.
fx.SetActive(false);
// Its Awake makes the egg the parent of the Event_OnDoneEggBreak graph.
egg.AddComponent<Event_OnDoneEggBreak_Component>();

GameObject scoreObject = new GameObject("Score");
ScoreControl score = scoreObject.AddComponent<ScoreControl>();
scoreObject.AddComponent<Event_StarCompleted_Component>();
// Index i of both arrays is the same star: the sprite is a child of its root, and
// RaiseOnStarCompleted takes the pair.
GameObject[] starSprites = new GameObject[2], starRoots = new GameObject[2];
for (int i = 0; i < 2; i++)
{
    starRoots[i] = new GameObject("Star" + (i + 1));
    starRoots[i].AddComponent<Animation>().AddClip("Achieved", 1f);
    starSprites[i] = new GameObject("Star" + (i + 1) + "Sprite");
    starSprites[i].transform.parent = starRoots[i].transform;
    starSprites[i].AddComponent<UISprite>().spriteName = "Star_Empty";
}

CharboostController ads = new GameObject("Ads").AddComponent<CharboostController>();
// One frame runs before any event is raised, so the scene has been through a frame when the
// sections start.
Scene.RunFrame(Frame);

Console.WriteLine("== Kitchen: the egg is dropped on the pan");
// Subscribed before the drop; InstantModul passes the egg it kept from RaiseOnInteractionDone as
// e.Asset.
module.OnCompleted += (s, e) => Console.WriteLine($"  t={Time.time:0.000} module OnCompleted, asset {e.Asset.name}");
Console.WriteLine($"  t={Time.time:0.000} RaiseOnInteractionDone(egg)");
// Stores the egg as the module's asset and raises OnInteractionDone at once, with no frame in
// between.
module.RaiseOnInteractionDone(egg);
Console.WriteLine($"  egg spriteName: {egg.GetComponent<UISprite>().spriteName}, Break playing: {egg.GetComponent<Animation>().IsPlaying("Break")}");
// Holds the previous frame's FX state, so the line below prints only on a frame where FX goes from
// inactive to active, not on every active frame.
bool fxSeen = false;
for (int i = 0; i < 16; i++)
{
    Scene.RunFrame(Frame);
    if (!fxSeen && fx.activeSelf)
        Console.WriteLine($"  t={Time.time:0.000} FX active: {fx.activeSelf}, particles playing: {particles.isPlaying}");
    fxSeen = fx.activeSelf;
}

Console.WriteLine("== Star completed");
score.RaiseOnStarCompleted(starSprites[0], starRoots[0]);
PrintStars();
Console.WriteLine("== Graph debugging: a breakpoint on the Set String node of Event_StarCompleted");
// With this node id in Breakpoints, the second star's event is raised and the stars are printed at
// once, then again after one more frame.
master.Breakpoints.Add("725f2878-135d-4a02-a8fc-af2453340bc8");
score.RaiseOnStarCompleted(starSprites[1], starRoots[1]);
PrintStars();
Scene.RunFrame(Frame);
Console.WriteLine("  next frame:");
PrintStars();
// Cleared so the later sections run with no breakpoint set.
master.Breakpoints.Clear();
Console.WriteLine($"  master's watched value Event_StarCompleted.uscript:5 = {master.NodeValues["Event_StarCompleted.uscript:5"]}");

Console.WriteLine("== Global update events over 3 frames");
int updates = 0, lateUpdates = 0, fixedUpdates = 0;
// Subscribed only now, so the counters cover just the three frames below and none of the earlier
// ones; the handlers stay subscribed afterwards.
update.OnUpdate += (s, e) => updates++;
update.OnLateUpdate += (s, e) => lateUpdates++;
update.OnFixedUpdate += (s, e) => fixedUpdates++;
RunFrames(3, Frame);
Console.WriteLine($"  OnUpdate {updates}, OnLateUpdate {lateUpdates}, OnFixedUpdate {fixedUpdates}");

Console.WriteLine("== Post effect");
uScript_PostEffect.uScriptEventHandler rendered = (s, e) => Console.WriteLine($"  RenderImage source: {e.SourceTexture != null}, destination: {e.DestinationTexture != null}, distinct: {e.SourceTexture != e.DestinationTexture}");
// Subscribed for one frame and removed after it, so a single RenderImage line prints.
postEffect.RenderImage += rendered;
Scene.RunFrame(Frame);
postEffect.RenderImage -= rendered;

Console.WriteLine("== Touch gestures");
GameObject crate = new GameObject("Crate");
crate.transform.position = new Vector3(100, 100, 0);
// In Unity a BoxCollider's size is its full extent, centred on the object, so this box reaches 20
// units from the crate's position on each axis.
crate.AddComponent<BoxCollider>().size = new Vector3(40, 40, 40);
// These ten handlers all print through PrintGesture and stay subscribed to the end.
gestures.OnTap += (s, e) => PrintGesture("Tap", e);
gestures.OnFingerDown += (s, e) => PrintGesture("FingerDown", e);
gestures.OnFingerUp += (s, e) => PrintGesture("FingerUp", e);
gestures.OnFingerMoveBegin += (s, e) => PrintGesture("FingerMoveBegin", e);
gestures.OnFingerMove += (s, e) => PrintGesture("FingerMove", e);
gestures.OnFingerMoveEnd += (s, e) => PrintGesture("FingerMoveEnd", e);
gestures.OnDragBegin += (s, e) => PrintGesture("DragBegin", e);
gestures.OnDragMove += (s, e) => PrintGesture("DragMove", e);
gestures.OnDragEnd += (s, e) => PrintGesture("DragEnd", e);
gestures.OnSwipe += (s, e) => PrintGesture("Swipe", e);
Console.WriteLine(" tap on the crate:");
Touches((TouchPhase.Began, 100, 100), (TouchPhase.Ended, 100, 100));
Console.WriteLine(" tap on empty space:");
Touches((TouchPhase.Began, 300, 300), (TouchPhase.Ended, 300, 300));
Console.WriteLine(" slow drag:");
// Three frames from Began to Ended, 0.375 s for 100 pixels to the right, about 267 pixels per
// second.
Touches((TouchPhase.Began, 100, 300), (TouchPhase.Moved, 130, 300), (TouchPhase.Moved, 160, 300), (TouchPhase.Ended, 200, 300));
Console.WriteLine(" fast swipe to the left:");
// Two frames from Began to Ended, 0.25 s for 200 pixels to the left, about 800 pixels per second,
// three times the slow drag's speed.
Touches((TouchPhase.Began, 400, 200), (TouchPhase.Moved, 300, 200), (TouchPhase.Ended, 200, 200));

Console.WriteLine("== Ads");
Console.WriteLine($"  canDisplayAd: {ads.canDisplayAd()}");
ads.resetTimer();
Chartboost.cacheInterstitial(CBLocation.Default);
// Removes the cached entry before asking shouldDisplayInterstitial, so the ad is used up even if
// the answer is false. On true, Default becomes the shown ad and didDisplayInterstitial fires.
Chartboost.showInterstitial(CBLocation.Default);
Console.WriteLine($"  ad shown: timeScale {Time.timeScale}, volume {AudioListener.volume}");
RunFrames(400, 1f);
Console.WriteLine($"  after 400 frames of a second: canDisplayAd {ads.canDisplayAd()} (the timer stood still)");
// Raises didDismissInterstitial, then didCloseInterstitial, and clears the shown ad; with no ad
// shown it does nothing.
Chartboost.closeInterstitial();
Console.WriteLine($"  ad closed: timeScale {Time.timeScale}, volume {AudioListener.volume}");
// 299 frames and then one more put the two checks one second apart, at 299 and 300 seconds of
// frames after the close.
RunFrames(299, 1f);
Console.WriteLine($"  after 299 s: canDisplayAd {ads.canDisplayAd()}");
RunFrames(1, 1f);
Console.WriteLine($"  after 300 s: canDisplayAd {ads.canDisplayAd()}");
// The only cached ad was removed by the earlier show, so this raises didFailToLoadInterstitial
// with NoAdFound and displays nothing.
Chartboost.showInterstitial(CBLocation.Default);
Console.WriteLine($"  shown with nothing cached: timeScale {Time.timeScale}, volume {AudioListener.volume}");

Console.WriteLine("== Purchases");
// Added before Initialize because AppStore.Connect copies the catalogue as it stands when it is
// called.
AppStore.AddProduct("coins_100", "0.99");
AppStore.AddProduct("no_ads", "2.99");
PurchaseSystemManager.ItemPurchased += a => Console.WriteLine($"  ItemPurchased {a.itemName} receipt '{a.receipt}' quantity {a.quantity}");
PurchaseSystemManager.PurchaseFailed += () => Console.WriteLine("  PurchaseFailed");
PurchaseSystemManager.Initialize("app-key");
Console.WriteLine("  products: " + string.Join(", ", PurchaseSystemManager.m_ProductList.Select(p => p.productIdentifier + " " + p.price)));
Console.WriteLine(" buy coins_100:");
// AppStore.SetPaying is never called, so Buy answers Cancelled for this listed product. The
// wrapper then calls PurchaseCanceled, not ItemPurchasedSuccess, and no receipt is made.
PurchaseSystemManager.PurchaseItem("coins_100");
Console.WriteLine(" buy gems_9, which the store lacks:");
// An identifier missing from the catalogue makes Buy answer Failed before the paying flag is read,
// and the wrapper calls PurchaseFail.
PurchaseSystemManager.PurchaseItem("gems_9");
// No purchase was paid, so AppStore.Restore returns an empty list and the wrapper reports no item.
Console.WriteLine($" restore: {PurchaseSystemManager.RestorePurchases()}, nothing came back");

Console.WriteLine("== Value tracking");
BasicTrackingService tracking = new BasicTrackingService();
tracking.InitTracks(new List<Track>
{
    new Track { Name = "eggs", TrackingType = TrackingType.Additive },
    new Track { Name = "combo", TrackingType = TrackingType.Maximum },
    new Track { Name = "seconds", TrackingType = TrackingType.Minimum },
});
// Each track gets two values, chosen so that summing, keeping the larger and keeping the smaller
// disagree. Eggs 3 and 4 give 7, 4 or 3; combo 5 and 2 give 7, 5 or 2; seconds 40 and 55 give 95,
// 55 or 40.
foreach ((string name, float value) in new[] { ("eggs", 3f), ("eggs", 4f), ("combo", 5f), ("combo", 2f), ("seconds", 40f), ("seconds", 55f) })
    tracking.TrackValue(name, value);
Console.WriteLine("  " + string.Join(", ", tracking.GetTrackDicitonary().Select(t => t.Key + "=" + t.Value)));

Console.WriteLine("== Achievements");
BasicAchievementService achievementService = new BasicAchievementService();
List<Achievement> achievements = new List<Achievement>();
// The fourth entry repeats the first one's name with target 1, so its printed bool shows how
// InitializeAchievement answers a name already in the list.
foreach (Achievement a in new[]
{
    new Achievement { AchievementName = "Seven eggs", AchievementType = AchievementTypes.MoreOrEqualThanTrackValue, TargetValue = 7, AssociatedTrackingKey = "eggs" },
    new Achievement { AchievementName = "Combo of ten", AchievementType = AchievementTypes.MoreOrEqualThanTrackValue, TargetValue = 10, AssociatedTrackingKey = "combo" },
    new Achievement { AchievementName = "Under a minute", AchievementType = AchievementTypes.LessOrEqualThanTrackValue, TargetValue = 60, AssociatedTrackingKey = "seconds" },
    new Achievement { AchievementName = "Seven eggs", AchievementType = AchievementTypes.MoreOrEqualThanTrackValue, TargetValue = 1, AssociatedTrackingKey = "eggs" },
})
    Console.WriteLine($"  InitializeAchievement {a.AchievementName}: {achievementService.InitializeAchievement(achievements, a)}");
Console.WriteLine("  first check unlocked: " + string.Join(", ", achievementService.CheckAllAchievmentsIfAchieved(tracking, achievements).Select(a => a.AchievementName)));
// A single value of 12, above the combo target of 10.
tracking.TrackValue("combo", 12);
Console.WriteLine("  combo 12, second check unlocked: " + string.Join(", ", achievementService.CheckAllAchievmentsIfAchieved(tracking, achievements).Select(a => a.AchievementName)));

Console.WriteLine("== Parser version");
Console.WriteLine("  " + new StringSerializerBase().GetParserVersionFromJsonString("{\"_ParserVersion\": \"1.4.2\", \"level\": 3}"));

Console.WriteLine("== SetActiveRecursively on a three-level hierarchy");
GameObject root = new GameObject("Root"), child = new GameObject("Child"), grandchild = new GameObject("Grandchild");
child.transform.parent = root.transform;
grandchild.transform.parent = child.transform;
foreach (bool active in new[] { false, true })
{
    // False first, then true; each line shows all three objects' own activeSelf after the call on
    // Root alone.
    XBUtils.SetActiveRecursively(root, active);
    Console.WriteLine($"  {active}: Root {root.activeSelf}, Child {child.activeSelf}, Grandchild {grandchild.activeSelf}");
}

Console.WriteLine("== uScript Unity version");
Console.WriteLine("  " + new uScriptUnityVersion().Version);

void RunFrames(int count, float seconds)
{
    for (int i = 0; i < count; i++)
        Scene.RunFrame(seconds);
}

// Each tuple becomes the sole touch for exactly one frame, so consecutive phases are Frame seconds
// apart.
void Touches(params (TouchPhase phase, float x, float y)[] frames)
{
    foreach ((TouchPhase phase, float x, float y) in frames)
    {
        Input.SetTouches(new Touch { phase = phase, position = new Vector2(x, y) });
        Scene.RunFrame(Frame);
    }
}

void PrintGesture(string name, uScript_TouchFingerGestures.TouchFingerGestures e)
{
    // A null HitGameObject prints as nothing; the velocity is rounded to a whole number.
    Console.WriteLine($"  {name} at {e.Position}, hit {(e.HitGameObject == null ? "nothing" : e.HitGameObject.name)}, direction {e.Direction}, velocity {e.Velocity:0}");
}

void PrintStars()
{
    for (int i = 0; i < 2; i++)
        Console.WriteLine($"  star {i + 1}: spriteName {starSprites[i].GetComponent<UISprite>().spriteName}, Achieved playing: {starRoots[i].GetComponent<Animation>().IsPlaying("Achieved")}");
}

// A caller's part: build a profile from events, send the events through the compiled serializer inside a
// CommitUserProfileChanges, replay what was read onto a fresh snapshot, and compare the two snapshots.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Unicorn.Gateway.Api.Commands;
using Unicorn.Gateway.Api.Dto;
using Unicorn.Gateway.Api.EventHandlers;
using Unicorn.Gateway.Api.Events;
using Unicorn.Gateway.Api.Events.Server;
using Unicorn.Gateway.CompiledProtocol;

// Top-level statements run the round trip in a fixed order. The event list is written to one
// MemoryStream and read back from its start, then each list is folded by Replay into its own fresh
// snapshot. The two snapshots are compared by serializing both with the same serializer instance.
// Replay and Print are static local functions, while Bytes is non-static because it captures the
// serializer declared above it.
var at = new DateTime(2026, 12, 1, 9, 0, 0, DateTimeKind.Utc);
var events = new List<DomainEvent>
{
    new UserInitialised { StartingEnergy = 50, StartingHardCurrency = 20, StartingSoftCurrency = 500, StartingLevelProgress = 1f, Timestamp = at },
    new SceneStarted { CaseId = "case1", SceneId = "scene1", SceneType = SceneType.HiddenObjectScene, EnergySpent = 10, EnergyBalance = 40, Timestamp = at.AddMinutes(1) },
    new SceneCompleted
    {
        CaseId = "case1", SceneId = "scene1", SceneType = SceneType.HiddenObjectScene, ScenePoints = 1200, StarProgressReward = 0.5f,
        Reward = new Rewards { SoftCurrencyReward = 100, CaseCurrencyReward = 3, LevelProgressReward = 0.25f, PotionIngredientsReward = new List<string> { "herb" } },
        ItemsFound = new[] { new ItemFound { Id = "key", TimeSeconds = 3.5f }, new ItemFound { Id = "lamp", TimeSeconds = 7f } },
        Timestamp = at.AddMinutes(4),
    },
    new CaseElementCompleted { CaseId = "case1", ElementId = "clue1", CaseCurrencySpent = 2, Timestamp = at.AddMinutes(5) },
    new BeastQuestStarted { CaseId = "case1", QuestId = "quest1", Timestamp = at.AddMinutes(6) },
    new PotionGranted { PotionId = "speed", Quantity = 2, Timestamp = at.AddMinutes(7) },
    new MonthlyLoginRewardCollected { RewardItemId = "day1", Timestamp = at.AddMinutes(8) },
};

// A single serializer instance is used both for the commit and inside Bytes, so both snapshots are
// encoded by the same configuration.
var serializer = new GatewayProtocolSerializer();
var wire = new MemoryStream();
serializer.Serialize(wire, new CommitUserProfileChanges { LastSyncStreamVersion = 0, NewEvents = events });
// Serialize leaves the stream positioned at its end, so without rewinding, Deserialize would start
// with no bytes left to read.
wire.Position = 0;
// The cast assumes the returned object is a CommitUserProfileChanges; any other runtime type would
// throw InvalidCastException here.
var received = (CommitUserProfileChanges)serializer.Deserialize(wire, null, typeof(CommitUserProfileChanges));
Console.WriteLine($"commit: {wire.Length} bytes, {received.NewEvents.Count} events read back");

var local = Replay(events);
var replayed = Replay(received.NewEvents);
Print("local   ", local);
Print("replayed", replayed);
// SequenceEqual checks length first and then every byte in order, so any difference in the
// serialized state of the two snapshots prints False.
Console.WriteLine($"serialized snapshots byte-equal: {Bytes(local).SequenceEqual(Bytes(replayed))}");

static UserProfileAggregateSnapshot Replay(IEnumerable<DomainEvent> events)
{
    var snapshot = new UserProfileAggregateSnapshot();
    // The dynamic cast defers overload resolution to run time, so the Handle overload for each
    // event's concrete type is chosen; with the static type DomainEvent only a DomainEvent
    // overload could bind, and an event with no matching overload throws a runtime binder
    // exception.
    foreach (var evnt in events) UserProfileAggregateEventHandlers.Handle(snapshot, (dynamic)evnt);
    return snapshot;
}

byte[] Bytes(UserProfileAggregateSnapshot snapshot)
{
    var stream = new MemoryStream();
    serializer.Serialize(stream, snapshot);
    // ToArray copies the whole buffer regardless of the stream's current position, so no rewind is
    // needed here.
    return stream.ToArray();
}

static void Print(string name, UserProfileAggregateSnapshot s)
{
    // Each lookup below indexes a dictionary with keys created by the events above; a missing key
    // would throw KeyNotFoundException.
    var caseData = s.Cases["case1"];
    var scene = caseData.Scenes["scene1"];
    Console.WriteLine($"{name}: energy {s.Energy}, hard {s.HardCurrency}, soft {s.SoftCurrency}, level progress {s.LevelProgress}, " +
        $"case currency {caseData.CaseCurrency}, scene1 high score {scene.HighScore} stars {scene.StarProgress}, " +
        $"clue1 {caseData.CaseElementsIds["clue1"].State}, quest1 {caseData.BeastQuests["quest1"].State}, potions {s.Potions["speed"]}");
}

/*
 * Checks the generated Thrift types by writing values and reading them back, through an in-memory
 * buffer and through a temporary file, with both the binary and the compact protocol. Protocol
 * chooses the encoding and the two RoundTrip helpers supply the transport; the tests compare
 * fields and ToString output. Other tests hand-write streams to check how unknown fields and
 * missing required fields are read, and pair a client with a processor over two buffers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Common;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Player;
using Jalrivik.Model.Rule;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

/// <summary>
/// The generated code on the Thrift runtime stand-in: both protocols over the transports the game
/// uses (GameData's files, RaceController's replays, ApiClient's calls).
/// </summary>
[Collection("game")]
public class ThriftTests
{
	static TProtocol Protocol (TTransport transport, bool compact)
	{
		// false selects binary, true compact; the cast gives the conditional a common type.
		return compact ? new TCompactProtocol (transport) : (TProtocol)new TBinaryProtocol (transport);
	}

	static T RoundTripInMemory<T> (TBase value, bool compact) where T : TBase, new()
	{
		TMemoryBuffer buffer = new TMemoryBuffer ();
		value.Write (Protocol (buffer, compact));
		T read = new T ();
		// Reading uses a new buffer over the written bytes so it starts at the first byte.
		read.Read (Protocol (new TMemoryBuffer (buffer.GetBuffer ()), compact));
		return read;
	}

	static T RoundTripOnFile<T> (TBase value, bool compact) where T : TBase, new()
	{
		// GetTempFileName creates an empty file, so OpenOrCreate opens it; the finally deletes it
		// even when reading throws.
		string path = Path.GetTempFileName ();
		try {
			using (FileStream stream = new FileStream (path, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
				TTransport transport = new TStreamTransport (stream, stream);
				value.Write (Protocol (transport, compact));
				// Flushing before the stream is disposed pushes buffered bytes to the file; the
				// read then reopens it from the start.
				transport.Flush ();
			}
			T read = new T ();
			using (FileStream stream = new FileStream (path, FileMode.Open, FileAccess.Read)) {
				read.Read (Protocol (new TStreamTransport (stream, stream), compact));
			}
			return read;
		} finally {
			File.Delete (path);
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void FirstCommitStructRoundTripsInMemoryAndOnFile (bool compact)
	{
		TyreConfig tyre = new TyreConfig ();
		tyre.Friction = 0.75;
		// A small negative value checks that sign and exponent survive; the map has two enum keys
		// to cover map encoding.
		tyre.Bounciness = -2.5e-3;
		tyre.GroundFriction = new Dictionary<SurfaceType, double> { { (SurfaceType)0, 1.5 }, { (SurfaceType)1, 0.25 } };
		foreach (TyreConfig read in new[] { RoundTripInMemory<TyreConfig> (tyre, compact), RoundTripOnFile<TyreConfig> (tyre, compact) }) {
			Assert.Equal (0.75, read.Friction);
			Assert.Equal (-2.5e-3, read.Bounciness);
			Assert.Equal (tyre.GroundFriction, read.GroundFriction);
			// Equal ToString output compares every field at once, including the isset state it may
			// print.
			Assert.Equal (tyre.ToString (), read.ToString ());
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void UnknownFieldsAreSkippedOnRead (bool compact)
	{
		TMemoryBuffer buffer = new TMemoryBuffer ();
		TProtocol oprot = Protocol (buffer, compact);
		// Field 40 is unknown to TyreConfig and holds a list of two structs, each with a map, so
		// the reader must skip nested containers; field 2 arrives as a string instead of a double.
		oprot.WriteStructBegin (new TStruct ("Newer"));
		oprot.WriteFieldBegin (new TField ("extra", TType.List, 40));
		oprot.WriteListBegin (new TList (TType.Struct, 2));
		for (int i = 0; i < 2; i++) {
			oprot.WriteStructBegin (new TStruct ("Inner"));
			oprot.WriteFieldBegin (new TField ("map", TType.Map, 1));
			oprot.WriteMapBegin (new TMap (TType.String, TType.I64, 1));
			oprot.WriteString ("key");
			// The largest i64 is the longest value to skip, notably as a compact varint.
			oprot.WriteI64 (long.MaxValue);
			oprot.WriteMapEnd ();
			oprot.WriteFieldEnd ();
			oprot.WriteFieldStop ();
			oprot.WriteStructEnd ();
		}
		oprot.WriteListEnd ();
		oprot.WriteFieldEnd ();
		oprot.WriteFieldBegin (new TField ("friction", TType.Double, 1));
		oprot.WriteDouble (3.0);
		oprot.WriteFieldEnd ();
		oprot.WriteFieldBegin (new TField ("bounciness", TType.String, 2));
		oprot.WriteString ("wrong type");
		oprot.WriteFieldEnd ();
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();

		TyreConfig read = new TyreConfig ();
		read.Read (Protocol (new TMemoryBuffer (buffer.GetBuffer ()), compact));
		Assert.Equal (3.0, read.Friction);
		// The wrongly typed field is skipped, so bounciness is left unset while friction is read.
		Assert.False (read.__isset.bounciness);
	}

	[Fact]
	public void PlayerWithEverythingNestedRoundTripsCompactOnFile ()
	{
		Player player = new Player ();
		player.Id = "p1";
		player.Email = "a@b.c";
		player.Profile = new Profile ();
		player.Profile.UserName = "Racer";
		player.Bank = new Bank ();
		player.Bank.SoftCurrency = 1200;
		player.Bank.HardCurrency = 7;
		player.Stats = new PlayerStats ();
		player.Stats.Level = 3;
		player.Stats.ReputationLevelUpProgress = 0.5;
		player.Stats.VehicleFlagSprite = new SpriteResource ();
		player.Stats.VehicleFlagSprite.Path = "Vehicles/VehicleAssets/Flags/flag_0";
		player.Vehicle = new Vehicle ();
		player.Vehicle.Customization = new VehicleCustomization ();
		player.Vehicle.Customization.Tuning = new VehicleTuning ();
		// A negative tuning value and a single colour component check signed numbers and partly
		// filled structs several levels deep.
		player.Vehicle.Customization.Tuning.GearModifier = -4;
		player.Outfit = new Outfit ();
		player.Outfit.ActiveTint = new HeroTint ();
		player.Outfit.ActiveTint.Color = new RGBColor ();
		player.Outfit.ActiveTint.Color.G = 0.25;

		Player read = RoundTripOnFile<Player> (player, true);
		Assert.Equal ("Racer", read.Profile.UserName);
		Assert.Equal (1200, read.Bank.SoftCurrency);
		Assert.Equal (0.5, read.Stats.ReputationLevelUpProgress);
		Assert.Equal ("Vehicles/VehicleAssets/Flags/flag_0", read.Stats.VehicleFlagSprite.Path);
		Assert.Equal (-4, read.Vehicle.Customization.Tuning.GearModifier);
		Assert.Equal (0.25, read.Outfit.ActiveTint.Color.G);
		Assert.Equal (player.ToString (), read.ToString ());
	}

	[Fact]
	public void RaceWithResultsAndReplayRoundTripsBinary ()
	{
		Replay replay = new Replay ();
		replay.Frames = new List<Frame> ();
		for (int i = 0; i < 3; i++) {
			Frame frame = new Frame ();
			frame.ElapsedTime = i * 100;
			// X values become 0, -7 and -14.
			frame.X = -i * 7;
			replay.Frames.Add (frame);
		}
		RaceResult result = new RaceResult ();
		result.RaceTime = 61234;
		result.Replay = replay;
		Race race = new Race ();
		race.Id = "r1";
		race.Racetype = RaceType.CHALLENGE_RACE_TYPE;
		race.Results = new List<RaceResult> { result };

		Race read = RoundTripInMemory<Race> (race, false);
		Assert.Equal (RaceType.CHALLENGE_RACE_TYPE, read.Racetype);
		Assert.Equal (61234, read.Results [0].RaceTime);
		Assert.Equal (new[] { 0, -7, -14 }, read.Results [0].Replay.Frames.ConvertAll (f => f.X));
	}

	[Fact]
	public void ProcessorAnswersAnUnknownMethodWithApplicationException ()
	{
		TMemoryBuffer request = new TMemoryBuffer ();
		TMemoryBuffer reply = new TMemoryBuffer ();
		// A client of another service asks for a method that BelberenService does not have.
		var client = new Jalrivik.Api.Content.ContentService.Client (new TBinaryProtocol (reply), new TBinaryProtocol (request));
		client.send_getItem (new Jalrivik.Model.Content.ItemRequest ());
		// No handler is needed because an unknown method is answered before any handler call.
		var processor = new BelberenService.Processor (null);
		// Process returns true after writing the exception reply, which recv_getItem then throws.
		Assert.True (processor.Process (new TBinaryProtocol (request), new TBinaryProtocol (reply)));
		TApplicationException ex = Assert.Throws<TApplicationException> (() => client.recv_getItem ());
		Assert.Equal (TApplicationException.ExceptionType.UnknownMethod, ex.Type);
	}

	[Fact]
	public void FullLogClientRoundTripsBinary ()
	{
		Jalrivik.Log.Client client = new GameConfig ().GetFullClient ();
		Jalrivik.Log.Client read = RoundTripInMemory<Jalrivik.Log.Client> (client, false);
		// The client is filled from the current device's data, so fields are compared with the
		// original instead of fixed values.
		Assert.Equal (client.Device.Fingerprint, read.Device.Fingerprint);
		Assert.Equal (client.Device.OsVersion, read.Device.OsVersion);
		Assert.Equal (client.ToString (), read.ToString ());
	}

	[Fact]
	public void RuleConfigRuleKeepsItsRequiredField ()
	{
		Rule rule = new Rule ();
		// The constructor sets the required ConfigVariable, so the first round trip succeeds.
		rule._rule = new RuleConfigRule ("abTest");
		Assert.Equal ("abTest", RoundTripInMemory<Rule> (rule, false)._rule.ConfigVariable);

		// The same rule without its config variable: an empty struct at the rule's field.
		TMemoryBuffer buffer = new TMemoryBuffer ();
		TProtocol oprot = new TBinaryProtocol (buffer);
		oprot.WriteStructBegin (new TStruct ("Rule"));
		oprot.WriteFieldBegin (new TField ("_rule", TType.Struct, 16));
		oprot.WriteStructBegin (new TStruct ("RuleConfigRule"));
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
		oprot.WriteFieldEnd ();
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
		// Reading checks required fields when the nested struct ends, so the empty struct throws
		// INVALID_DATA.
		TProtocolException ex = Assert.Throws<TProtocolException> (() => new Rule ().Read (new TBinaryProtocol (new TMemoryBuffer (buffer.GetBuffer ()))));
		Assert.Equal (TProtocolException.INVALID_DATA, ex.Type);
	}
}

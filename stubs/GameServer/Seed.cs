// Stands in for the game server's catalogue and config: seed.json read into plain classes and mapped onto the Thrift types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Common;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.InApp;
using Jalrivik.Model.Config;
using Jalrivik.Model.Messages;
using ItemClass = Jalrivik.Belberen.Item.ItemClass;

namespace GameServer
{
    public sealed class Seed
    {
        public Currency startingBank;
        public Rules rules;
        public bool enableInAppStore;
        public Dictionary<string, string> storeNames;
        public ScreenshotSeed screenshot;
        public MessageSeed message;
        public List<TrackSeed> tracks;
        public BaseVehicleSeed baseVehicle;
        public List<ItemSeed> items;
        public List<InAppSeed> inAppProducts;
        public List<ConversionSeed> conversionProducts;

        public static string DefaultPath { get { return Path.Combine(AppContext.BaseDirectory, "seed.json"); } }

        public static Seed Load(string path = null)
        {
            var options = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true, AllowTrailingCommas = true };
            Seed seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path ?? DefaultPath), options);
            foreach (ItemSeed item in seed.items)
            {
                item.itemClass = Enum.Parse<ItemClass>(item.@class);
            }
            return seed;
        }

        public ItemSeed Find(string id)
        {
            return id == null ? null : items.FirstOrDefault(i => i.id == id);
        }

        public ConfigResponse ToConfig()
        {
            var config = new ConfigResponse
            {
                BaseVehicleConfig = baseVehicle.ToThrift(),
                EnableInAppStore = enableInAppStore,
                StoreNames = storeNames.ToDictionary(e => Enum.Parse<ItemClass>(e.Key), e => e.Value),
                ScreenshotConfig = new ScreenshotConfig { X = screenshot.x, Y = screenshot.y, Quality = screenshot.quality, Format = Enum.Parse<ScreenshotFormat>(screenshot.format) },
            };
            if (message != null)
            {
                config.MessageConfig = new MessagingConfig { Messages = new List<Message> { message.ToThrift() } };
            }
            return config;
        }

        public static SpriteResource Sprite(string path)
        {
            return path == null ? null : new SpriteResource { Path = path };
        }

        public static RGBColor Rgb(double[] c)
        {
            return new RGBColor { R = c[0], G = c[1], B = c[2] };
        }

        public static Jalrivik.Belberen.Common.Transform Point(int[] xy)
        {
            return new Jalrivik.Belberen.Common.Transform { X = xy[0], Y = xy[1] };
        }
    }

    public sealed class Currency { public int soft, hard; }

    public sealed class Rules
    {
        public int winSoftCurrency, winScore, raceReputation, reputationPerLevel, levelUpSoftCurrency, scorePerTier, tierUpHardCurrency;
    }

    public sealed class ScreenshotSeed { public int x, y; public double quality; public string format; }

    public sealed class MessageSeed
    {
        public string title, body;
        public List<ResponseSeed> responses = new List<ResponseSeed>();

        public Message ToThrift()
        {
            return new Message
            {
                TitleText = title,
                BodyText = body,
                Responses = responses.Select(r => new MessageResponse { State = r.state ?? "active", ResponseText = r.text, Action = r.action, External = r.external }).ToList(),
            };
        }
    }

    public sealed class ResponseSeed { public string state, text, action; public bool external; }

    public sealed class TrackSeed
    {
        public string id, name, scenePath, version;

        public Jalrivik.Belberen.Gameplay.Track ToThrift()
        {
            return new Jalrivik.Belberen.Gameplay.Track { Id = id, Name = name, ScenePath = scenePath, Version = version };
        }
    }

    public sealed class BaseVehicleSeed
    {
        public double tiltForce;
        public List<double[]> gears;
        public BodySeed body;
        public WheelSeed rearWheel, frontWheel;
        public List<int[]> colliderPoints;

        public BaseVehicleConfig ToThrift()
        {
            return new BaseVehicleConfig
            {
                TiltForce = tiltForce,
                Gears = gears.Select(g => new BaseDrivetrainConfig { Speed = g[0], Torque = g[1] }).ToList(),
                Body = new BaseVehicleBodyConfig
                {
                    ChassisSpritePath = body.chassisSprite, Mass = body.mass, GravityScale = body.gravityScale, AngularDrag = body.angularDrag,
                    DragBase = body.dragBase, DragCoefficient = body.dragCoefficient, CenterOfGravityX = body.centerOfGravityX, CenterOfGravityY = body.centerOfGravityY,
                },
                RearWheel = rearWheel.ToThrift(),
                FrontWheel = frontWheel.ToThrift(),
                BodyColliderPoints = colliderPoints.Select(Seed.Point).ToList(),
            };
        }
    }

    public sealed class BodySeed
    {
        public string chassisSprite;
        public double mass, gravityScale, angularDrag, dragBase, dragCoefficient, centerOfGravityX, centerOfGravityY;
    }

    public sealed class WheelSeed
    {
        public string wheelSprite, rimSprite, strutSprite;
        public double positionX, positionY, radius, mass, gravityScale, angularDrag, linearDrag, suspensionDamping, suspensionAngle, suspensionFrequency;

        public BaseWheelConfig ToThrift()
        {
            return new BaseWheelConfig
            {
                WheelSpritePath = wheelSprite, RimSpritePath = rimSprite, StrutSpritePath = strutSprite,
                PositionX = positionX, PositionY = positionY, Radius = radius, Mass = mass, GravityScale = gravityScale,
                AngularDrag = angularDrag, LinearDrag = linearDrag, SuspensionDamping = suspensionDamping,
                SuspensionAngle = suspensionAngle, SuspensionFrequency = suspensionFrequency,
            };
        }
    }

    // One catalogue entry; which of sprite/poseSprite/color/tyre/vehicle it uses depends on its class.
    public sealed class ItemSeed
    {
        public string id, @class, name, description, store = "STANDARD", icon, sprite, poseSprite;
        public int unlockLevel, soft, hard, softConsumable, hardConsumable;
        public bool starter, consumable;
        public double[] color;
        public TyreSeed tyre;
        public VehicleSeed vehicle;
        [System.Text.Json.Serialization.JsonIgnore] public ItemClass itemClass;
    }

    public sealed class TyreSeed
    {
        public double friction, bounciness;
        public Dictionary<string, double> groundFriction;

        public TyreConfig ToThrift()
        {
            return new TyreConfig
            {
                Friction = friction,
                Bounciness = bounciness,
                GroundFriction = groundFriction.ToDictionary(e => Enum.Parse<SurfaceType>(e.Key), e => e.Value),
            };
        }
    }

    public sealed class VehicleSeed
    {
        public string body, trim, engineAudio, tyre, rim, paint, theme;
        public int[] hero, heroHand, flag, emitter, tuningLimits;
    }

    public sealed class InAppSeed
    {
        public string id, playStoreId, icon, ribbon;
        public int hard;
        public bool special;

        public InAppProduct ToThrift()
        {
            return new InAppProduct { Id = id, PlayStoreID = playStoreId, IconPath = icon, RibbonText = ribbon, IncludedHardCurrencyAmount = hard, IsSpecialRibbon = special };
        }
    }

    public sealed class ConversionSeed
    {
        public string id, name, icon, ribbon;
        public int hardPrice, soft;
        public bool special;

        public ConversionProduct ToThrift()
        {
            return new ConversionProduct { Id = id, Name = name, IconPath = icon, RibbonText = ribbon, HardCurrencyPrice = hardPrice, IncludedSoftCurrencyAmount = soft, IsSpecialRibbon = special };
        }
    }
}

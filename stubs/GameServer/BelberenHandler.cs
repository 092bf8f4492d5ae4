// Stands in for the game server's logic: BelberenService.Iface in memory (accounts, players, items, friends, products, notifications).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Common;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.InApp;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Player;

namespace GameServer
{
    public sealed partial class BelberenHandler : BelberenService.Iface
    {
        // Taken by the host around each request and by the seeding methods below.
        public readonly object Sync = new object();
        public readonly Seed Seed;

        readonly Dictionary<string, PlayerState> players = new Dictionary<string, PlayerState>();
        readonly List<Connection> connections = new List<Connection>();
        readonly Dictionary<string, string> notificationTokens = new Dictionary<string, string>();
        readonly HashSet<string> stoppedTokens = new HashSet<string>();
        int playerCount;

        public BelberenHandler(Seed seed = null)
        {
            Seed = seed ?? Seed.Load();
        }

        #region seeding for tests

        public Player CreateAccount(string email, string password, string userName = null)
        {
            lock (Sync)
            {
                PlayerState p = NewPlayer(email, password);
                if (userName != null) p.UserName = userName;
                return ToPlayer(p, true);
            }
        }

        public void MakeFriends(string playerId, string friendId)
        {
            lock (Sync)
            {
                Connection c = FindConnection(playerId, friendId);
                if (c == null) connections.Add(c = new Connection { Requester = playerId, Target = friendId });
                c.State = PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE;
            }
        }

        public void SetBank(string playerId, int soft, int hard)
        {
            lock (Sync) { PlayerState p = Get(playerId); p.Soft = soft; p.Hard = hard; }
        }

        // reputation: points already earned towards the next level.
        public void SetProgress(string playerId, int level, int score, int reputation = 0)
        {
            lock (Sync) { PlayerState p = Get(playerId); p.Reputation = Math.Max(0, level - 1) * Seed.rules.reputationPerLevel + reputation; p.Score = score; }
        }

        public void SetServerMessage(string title, string body, params string[] responses)
        {
            lock (Sync)
            {
                Seed.message = title == null ? null : new MessageSeed { title = title, body = body, responses = responses.Select(r => new ResponseSeed { text = r, action = "dismiss" }).ToList() };
            }
        }

        #endregion

        #region accounts

        public ConfigResponse getConfig(ConfigRequest request)
        {
            return Seed.ToConfig();
        }

        public LoginResponse login(string email, string password)
        {
            PlayerState p = players.Values.FirstOrDefault(x => Same(x.Email, email) || Same(x.UserName, email));
            if (p == null) throw new BadRequestException();
            if (!Authenticates(p, password)) throw new InvalidPasswordServiceException();
            return new LoginResponse { OauthToken = p.Token, Player = ToPlayer(p, true) };
        }

        public LoginResponse simpleSignup()
        {
            PlayerState p = NewPlayer(null, null);
            return new LoginResponse { OauthToken = p.Token, Player = ToPlayer(p, true) };
        }

        public LoginResponse signup(string email, string password)
        {
            if (!IsEmail(email) || string.IsNullOrEmpty(password)) throw new BadRequestException();
            if (players.Values.Any(x => Same(x.Email, email))) throw new UserAlreadyExistsServiceException();
            PlayerState p = NewPlayer(email, password);
            return new LoginResponse { OauthToken = p.Token, Player = ToPlayer(p, true) };
        }

        public bool changePassword(string username, string oldPassword, string newPassword)
        {
            PlayerState p = ByName(username);
            if (!Authenticates(p, oldPassword) || string.IsNullOrEmpty(newPassword)) return false;
            p.Password = newPassword;
            return true;
        }

        public bool recoverPassword(string email)
        {
            return IsEmail(email) && players.Values.Any(x => x.Password != null && Same(x.Email, email));
        }

        public bool verifyUsername(string username)
        {
            return ValidName(username) && !players.Values.Any(x => Same(x.UserName, username));
        }

        public bool verifyEmail(string email)
        {
            return IsEmail(email) && !players.Values.Any(x => Same(x.Email, email));
        }

        public bool changeEmail(string username, string password, string newEmail)
        {
            PlayerState p = ByName(username);
            if (!Authenticates(p, password) || !IsEmail(newEmail)) return false;
            if (players.Values.Any(x => x != p && Same(x.Email, newEmail))) return false;
            p.Email = newEmail;
            return true;
        }

        public bool changeUsername(string username, string password, string newUsername)
        {
            PlayerState p = ByName(username);
            if (!Authenticates(p, password)) return false;
            if (!ValidName(newUsername)) throw new BadRequestException();
            if (players.Values.Any(x => x != p && Same(x.UserName, newUsername)))
            {
                throw new UserAlreadyExistsServiceException { SuggestedNames = Enumerable.Range(1, 20).Select(i => newUsername + i).Where(n => n.Length <= 30 && ByNameOrNull(n) == null).Take(3).ToList() };
            }
            p.UserName = newUsername;
            return true;
        }

        public string suggestUsername()
        {
            return GuestName(playerCount + 1);
        }

        #endregion

        #region players

        public Player getPlayer(string playerId)
        {
            return ToPlayer(Get(playerId), true);
        }

        public Player savePlayer(Player player)
        {
            throw new InternalErrorException();
        }

        public List<Player> searchPlayer(string username)
        {
            if (string.IsNullOrWhiteSpace(username)) return new List<Player>();
            return players.Values.Where(x => x.UserName.IndexOf(username.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(x => x.UserName, StringComparer.OrdinalIgnoreCase).Take(50).Select(x => ToPlayer(x, false)).ToList();
        }

        public List<Player> getLeaderboard(string playerId, LeaderboardsScope scope, int count, int page)
        {
            PlayerState p = Get(playerId);
            IEnumerable<PlayerState> board = players.Values;
            if (scope == LeaderboardsScope.FRIENDS_LEADERBOARD_SCOPE)
            {
                HashSet<string> friends = new HashSet<string>(FriendIds(p.Id)) { p.Id };
                board = board.Where(x => friends.Contains(x.Id));
            }
            board = board.OrderByDescending(x => x.Score).ThenBy(x => x.UserName, StringComparer.OrdinalIgnoreCase);
            if (count > 0) board = board.Skip(Math.Max(0, page) * count).Take(count);
            return board.Select(x => ToPlayer(x, false)).ToList();
        }

        #endregion

        #region items

        public List<Item> getItems(ItemClass itemClass, string userId)
        {
            PlayerState p = Get(userId);
            return Seed.items.Where(s => s.itemClass == itemClass).Select(s => MakeItem(s, p)).ToList();
        }

        public ItemAwards getItemsUnlockedAtLevel(int level, string userId)
        {
            PlayerState p = Get(userId);
            return new ItemAwards
            {
                Items = Seed.items.Where(s => s.unlockLevel == level).Select(s => MakeItem(s, p)).ToList(),
                SoftCurrency = level == 0 ? Seed.startingBank.soft : level > 1 ? Seed.rules.levelUpSoftCurrency : 0,
                HardCurrency = level == 0 ? Seed.startingBank.hard : 0,
            };
        }

        public ItemAwards getItemsUnlockedAtScore(int score, string userId)
        {
            Get(userId);
            return new ItemAwards { Items = new List<Item>(), SoftCurrency = 0, HardCurrency = score > 0 ? Seed.rules.tierUpHardCurrency : 0 };
        }

        public ItemResponse purchaseItem(Item item, string userId)
        {
            PlayerState p = Get(userId);
            ItemSeed s = Catalogued(item);
            UnlockStatus status = StatusOf(s, p);
            if (status == UnlockStatus.OWNED) throw new BadRequestException();
            if (status == UnlockStatus.HARD_LOCKED) throw new PermissionDeniedException();
            int soft = 0, hard = 0;
            // The first car is free: the onboarding car picker shows it at no price.
            if (s.itemClass != ItemClass.VEHICLE || p.Equipped.ContainsKey(ItemClass.VEHICLE))
            {
                if (status == UnlockStatus.SOFT_LOCKED || s.store == "PREMIUM" || (s.store == "AWARD" && s.hard > 0)) hard = s.hard;
                else soft = s.soft;
            }
            if (p.Soft < soft || p.Hard < hard) throw new InsufficientFundsException();
            p.Soft -= soft;
            p.Hard -= hard;
            p.Owned.Add(s.id);
            if (s.itemClass == ItemClass.VEHICLE && !p.Equipped.ContainsKey(ItemClass.VEHICLE)) Equip(p, s);
            return new ItemResponse { Item = MakeItem(s, p), Player = ToPlayer(p, true) };
        }

        public ItemResponse applyItem(Item item, string userId)
        {
            PlayerState p = Get(userId);
            ItemSeed s = Catalogued(item);
            if (!p.Owned.Contains(s.id)) throw new ItemNotOwnedException();
            // A consumable costs its consumable price each time it is applied, diamonds first as the shop shows it.
            if (s.consumable && EquippedOr(p, s.itemClass, null) != s.id)
            {
                int hard = s.hardConsumable, soft = hard > 0 ? 0 : s.softConsumable;
                if (p.Soft < soft || p.Hard < hard) throw new InsufficientFundsException();
                p.Soft -= soft;
                p.Hard -= hard;
            }
            Equip(p, s);
            return new ItemResponse { Item = MakeItem(s, p), Player = ToPlayer(p, true) };
        }

        public bool setActiveVehicle(string vehicleId, string userId)
        {
            PlayerState p = Get(userId);
            ItemSeed s = Seed.Find(vehicleId);
            if (s == null || s.itemClass != ItemClass.VEHICLE || !p.Owned.Contains(s.id)) throw new ItemNotOwnedException();
            Equip(p, s);
            return true;
        }

        public bool setVehicleEngineTuningValue(int tuningValue, string userId)
        {
            PlayerState p = Get(userId);
            int[] limits = VehicleOf(p).vehicle.tuningLimits;
            p.Gear = Math.Clamp(tuningValue, limits[0], limits[1]);
            return true;
        }

        public bool setVehicleSuspensionTuningValue(int tuningValue, string userId)
        {
            PlayerState p = Get(userId);
            int[] limits = VehicleOf(p).vehicle.tuningLimits;
            p.Suspension = Math.Clamp(tuningValue, limits[2], limits[3]);
            return true;
        }

        #endregion

        #region friends

        public SocialConnections getSocialConnections(string playerId)
        {
            return ConnectionsOf(Get(playerId));
        }

        public PlayerConnectionState addFriend(string playerId, string friendId)
        {
            PlayerState p = Get(playerId), f = Get(friendId);
            if (p == f) throw new InvalidSocialConnectionException();
            Connection c = FindConnection(p.Id, f.Id);
            if (c == null)
            {
                connections.Add(c = new Connection { Requester = p.Id, Target = f.Id, State = PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE });
            }
            else if (c.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && c.Target == p.Id)
            {
                c.State = PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE;
            }
            else if (Blocked(c))
            {
                throw new InvalidSocialConnectionException();
            }
            return c.State;
        }

        // Withdrawing or declining a request answers PENDING, ending a friendship DELETED, as FriendsViewController reads them.
        public PlayerConnectionState removeFriend(string playerId, string friendId)
        {
            PlayerState p = Get(playerId), f = Get(friendId);
            Connection c = FindConnection(p.Id, f.Id);
            if (c == null) return PlayerConnectionState.UNKNOWN_PLAYER_CONNECTION_STATE;
            if (Blocked(c)) throw new InvalidSocialConnectionException();
            connections.Remove(c);
            return c.State == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE ? PlayerConnectionState.DELETED_PLAYER_CONNECTION_STATE : c.State;
        }

        public PlayerConnectionState blockFriend(string playerId, string friendId)
        {
            PlayerState p = Get(playerId), f = Get(friendId);
            if (p == f) throw new InvalidSocialConnectionException();
            Connection c = FindConnection(p.Id, f.Id);
            if (c == null) connections.Add(c = new Connection { Requester = p.Id, Target = f.Id });
            c.State = c.Requester == p.Id ? PlayerConnectionState.PLAYER1_BLOCKED_PLAYER_CONNECTION_STATE : PlayerConnectionState.PLAYER2_BLOCKED_PLAYER_CONNECTION_STATE;
            return c.State;
        }

        #endregion

        #region products and notifications

        public List<ConversionProduct> getConversionProductList()
        {
            return Seed.conversionProducts.Select(c => c.ToThrift()).ToList();
        }

        public Player purchaseCurrencyConversion(string userId, ConversionProduct product)
        {
            PlayerState p = Get(userId);
            ConversionSeed c = Seed.conversionProducts.FirstOrDefault(x => product != null && x.id == product.Id);
            if (c == null) throw new NotFoundException();
            if (p.Hard < c.hardPrice) throw new InsufficientFundsException();
            p.Hard -= c.hardPrice;
            p.Soft += c.soft;
            return ToPlayer(p, true);
        }

        public List<InAppProduct> GetInAppProductList()
        {
            return Seed.inAppProducts.Select(c => c.ToThrift()).ToList();
        }

        public Player purchasedInAppProduct(string userId, InAppProduct product)
        {
            PlayerState p = Get(userId);
            InAppSeed c = Seed.inAppProducts.FirstOrDefault(x => product != null && x.id == product.Id);
            if (c == null) throw new NotFoundException();
            p.Hard += c.hard;
            return ToPlayer(p, true);
        }

        // TTNotificationHandler.ReceivedToken sends the device token, then its type ("gcm", "udid" ...).
        public bool acceptNotification(string userId, string token, string tokenType)
        {
            Get(userId);
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(tokenType)) throw new BadRequestException();
            notificationTokens[token] = userId;
            stoppedTokens.Remove(token);
            return true;
        }

        public bool stopNotification(string token)
        {
            return token != null && notificationTokens.ContainsKey(token) && stoppedTokens.Add(token);
        }

        public bool refreshNotificationToken(string oldToken, string newToken)
        {
            string userId;
            if (oldToken == null || string.IsNullOrEmpty(newToken) || !notificationTokens.TryGetValue(oldToken, out userId)) return false;
            notificationTokens.Remove(oldToken);
            stoppedTokens.Remove(oldToken);
            notificationTokens[newToken] = userId;
            return true;
        }

        public bool markNotificationsRead(string token)
        {
            return token != null && notificationTokens.ContainsKey(token);
        }

        #endregion

        #region state helpers

        PlayerState NewPlayer(string email, string password)
        {
            string id = "p" + (++playerCount);
            var p = new PlayerState
            {
                Id = id,
                Email = email ?? id + "@belberen_temp.null", // the placeholder LocalPlayerProfilePanel recognises
                Password = password,
                Token = Guid.NewGuid().ToString("N"),
                UserName = GuestName(playerCount),
                Soft = Seed.startingBank.soft,
                Hard = Seed.startingBank.hard,
            };
            foreach (ItemSeed s in Seed.items.Where(s => s.starter))
            {
                p.Owned.Add(s.id);
                if (!p.Equipped.ContainsKey(s.itemClass)) p.Equipped[s.itemClass] = s.id;
            }
            players[id] = p;
            return p;
        }

        string GuestName(int n)
        {
            for (; ; n++)
            {
                if (ByNameOrNull("Guest" + n) == null) return "Guest" + n;
            }
        }

        PlayerState Get(string playerId)
        {
            PlayerState p;
            if (playerId == null || !players.TryGetValue(playerId, out p)) throw new BadRequestException();
            return p;
        }

        PlayerState ByNameOrNull(string username)
        {
            return players.Values.FirstOrDefault(x => Same(x.UserName, username));
        }

        PlayerState ByName(string username)
        {
            PlayerState p = ByNameOrNull(username);
            if (p == null) throw new BadRequestException();
            return p;
        }

        // The game sends the auth token where a guest has no password.
        static bool Authenticates(PlayerState p, string secret)
        {
            return !string.IsNullOrEmpty(secret) && (secret == p.Token || secret == p.Password);
        }

        static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static bool IsEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$") && !email.EndsWith(".null");
        }

        static bool ValidName(string name)
        {
            return name != null && Regex.IsMatch(name, "^[A-Za-z0-9]{2,30}$");
        }

        int Level(PlayerState p) { return 1 + p.Reputation / Seed.rules.reputationPerLevel; }

        int Tier(PlayerState p) { return Math.Min(p.Score / Seed.rules.scorePerTier, 7); }

        ItemSeed Catalogued(Item item)
        {
            ItemSeed s = item == null ? null : Seed.Find(item.Id);
            if (s == null) throw new NotFoundException();
            return s;
        }

        ItemSeed VehicleOf(PlayerState p)
        {
            string id;
            if (!p.Equipped.TryGetValue(ItemClass.VEHICLE, out id)) throw new ItemNotOwnedException();
            return Seed.Find(id);
        }

        void Equip(PlayerState p, ItemSeed s)
        {
            p.Equipped[s.itemClass] = s.id;
            if (s.itemClass == ItemClass.VEHICLE)
            {
                int[] l = s.vehicle.tuningLimits;
                p.Gear = Math.Clamp(p.Gear, l[0], l[1]);
                p.Suspension = Math.Clamp(p.Suspension, l[2], l[3]);
            }
        }

        UnlockStatus StatusOf(ItemSeed s, PlayerState p)
        {
            if (p.Owned.Contains(s.id)) return UnlockStatus.OWNED;
            if (Level(p) >= s.unlockLevel) return UnlockStatus.UNLOCKED;
            // Below its level a standard item with a diamond price can be bought early.
            return s.store == "STANDARD" && s.hard > 0 ? UnlockStatus.SOFT_LOCKED : UnlockStatus.HARD_LOCKED;
        }

        Connection FindConnection(string a, string b)
        {
            return connections.FirstOrDefault(c => (c.Requester == a && c.Target == b) || (c.Requester == b && c.Target == a));
        }

        static bool Blocked(Connection c)
        {
            return c.State == PlayerConnectionState.PLAYER1_BLOCKED_PLAYER_CONNECTION_STATE || c.State == PlayerConnectionState.PLAYER2_BLOCKED_PLAYER_CONNECTION_STATE;
        }

        IEnumerable<string> FriendIds(string playerId)
        {
            return connections.Where(c => c.State == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE && (c.Requester == playerId || c.Target == playerId))
                .Select(c => c.Requester == playerId ? c.Target : c.Requester);
        }

        #endregion

        #region Thrift views

        SocialConnections ConnectionsOf(PlayerState p)
        {
            var list = new List<PlayerConnection>();
            foreach (Connection c in connections.Where(c => c.Requester == p.Id || c.Target == p.Id))
            {
                if (c.State != PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && c.State != PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE) continue;
                PlayerState other = players[c.Requester == p.Id ? c.Target : c.Requester];
                list.Add(new PlayerConnection { Friend = ToPlayer(other, false), State = c.State, IsOutgoingRequest = c.Requester == p.Id });
            }
            return new SocialConnections { Connections = list };
        }

        // self: the player's own view, with email and connections; others get an empty connection list.
        Player ToPlayer(PlayerState p, bool self)
        {
            int tier = Tier(p);
            var player = new Player
            {
                Id = p.Id,
                Profile = new Profile { UserName = p.UserName },
                Bank = new Bank { SoftCurrency = p.Soft, HardCurrency = p.Hard },
                Stats = new PlayerStats
                {
                    Level = Level(p), Score = p.Score, ScoreTier = tier, RaceCount = p.RaceCount, WinCount = p.WinCount,
                    ReputationLevelUpProgress = (p.Reputation % Seed.rules.reputationPerLevel) / (double)Seed.rules.reputationPerLevel,
                    InGameBandanaSprite = Seed.Sprite("Heroes/InGameBelberen/Bandanas/bandana_" + tier),
                    VehicleFlagSprite = Seed.Sprite("Vehicles/VehicleAssets/Flags/flag_" + tier),
                },
                Outfit = OutfitOf(p),
                SocialConnections = self ? ConnectionsOf(p) : new SocialConnections { Connections = new List<PlayerConnection>() },
            };
            if (self) player.Email = p.Email;
            if (self) player.Zid = "zid-" + p.Id; // the account's network ID, which GameData keeps in PlayerPrefs
            string vehicleId;
            if (p.Equipped.TryGetValue(ItemClass.VEHICLE, out vehicleId))
            {
                player.Vehicle = BuildVehicle(Seed.Find(vehicleId), "custom_" + p.Id, EquippedOr(p, ItemClass.TYRE, null), EquippedOr(p, ItemClass.RIM, null),
                    EquippedOr(p, ItemClass.PAINT, null), EquippedOr(p, ItemClass.VEHICLE_THEME, null), p.Gear, p.Suspension);
            }
            return player;
        }

        string EquippedOr(PlayerState p, ItemClass itemClass, string fallback)
        {
            string id;
            return p.Equipped.TryGetValue(itemClass, out id) ? id : fallback;
        }

        Outfit OutfitOf(PlayerState p)
        {
            var outfit = new Outfit();
            ItemData d;
            if ((d = DataOf(EquippedOr(p, ItemClass.HEADGEAR, null))) != null) outfit.ActiveHeadGear = d.HeadGear;
            if ((d = DataOf(EquippedOr(p, ItemClass.HERO_EYE, null))) != null) outfit.ActiveEyes = d.HeroEye;
            if ((d = DataOf(EquippedOr(p, ItemClass.HERO_MOUTH, null))) != null) outfit.ActiveMouth = d.HeroMouth;
            if ((d = DataOf(EquippedOr(p, ItemClass.HERO_TINT, null))) != null) outfit.ActiveTint = d.HeroTint;
            return outfit;
        }

        ItemData DataOf(string itemId)
        {
            ItemSeed s = Seed.Find(itemId);
            return s == null ? null : MakeItemData(s);
        }

        // Parts not given fall back to the car's own defaults from the catalogue.
        Vehicle BuildVehicle(ItemSeed s, string customizationId, string tyre, string rim, string paint, string theme, int gear, int suspension)
        {
            VehicleSeed v = s.vehicle;
            var customization = new VehicleCustomization
            {
                Id = customizationId,
                Tyre = DataOf(tyre ?? v.tyre).Tyre,
                Rim = DataOf(rim ?? v.rim).Rim,
                PaintJob = DataOf(paint ?? v.paint).PaintJob,
                Tuning = new VehicleTuning { GearModifier = gear, SuspensionModifier = suspension },
            };
            if ((theme ?? v.theme) != null) customization.Theme = DataOf(theme ?? v.theme).VehicleTheme;
            return new Vehicle
            {
                HeroPosition = Seed.Point(v.hero),
                HeroHandPosition = Seed.Point(v.heroHand),
                FlagPosition = Seed.Point(v.flag),
                EmitterPosition = Seed.Point(v.emitter),
                BodySprite = Seed.Sprite(v.body),
                BodyTrimSprite = Seed.Sprite(v.trim),
                EngineAudioClipPath = v.engineAudio,
                TuningLimits = new VehicleTrimTuningLimits
                {
                    DrivetrainMinimumValue = v.tuningLimits[0], DrivetrainMaximumValue = v.tuningLimits[1],
                    SuspensionMinimumValue = v.tuningLimits[2], SuspensionMaximumValue = v.tuningLimits[3],
                },
                Customization = customization,
            };
        }

        ItemData MakeItemData(ItemSeed s)
        {
            var d = new ItemData();
            switch (s.itemClass)
            {
                case ItemClass.VEHICLE: d.Vehicle = BuildVehicle(s, s.id, null, null, null, null, 0, 0); break;
                case ItemClass.TYRE: d.Tyre = new Tyre { Sprite = Seed.Sprite(s.sprite), TyreConfig = s.tyre.ToThrift() }; break;
                case ItemClass.RIM: d.Rim = new Rim { Sprite = Seed.Sprite(s.sprite) }; break;
                case ItemClass.PAINT: d.PaintJob = new PaintJob { PaintColor = Seed.Rgb(s.color) }; break;
                case ItemClass.VEHICLE_THEME: d.VehicleTheme = new VehicleTheme { Sprite = Seed.Sprite(s.sprite) }; break;
                case ItemClass.HEADGEAR: d.HeadGear = new HeadGear { InGameSprite = Seed.Sprite(s.sprite ?? ""), PoseSprite = Seed.Sprite(s.poseSprite ?? "") }; break; // the game reads both paths unchecked
                case ItemClass.HERO_EYE: d.HeroEye = new HeroEye { Sprite = Seed.Sprite(s.sprite) }; break;
                case ItemClass.HERO_MOUTH: d.HeroMouth = new HeroMouth { Sprite = Seed.Sprite(s.sprite) }; break;
                case ItemClass.HERO_TINT: d.HeroTint = new HeroTint { Color = Seed.Rgb(s.color) }; break;
            }
            return d;
        }

        Item MakeItem(ItemSeed s, PlayerState p)
        {
            string equipped;
            var item = new Item
            {
                Id = s.id,
                Name = s.name,
                ItemClass = s.itemClass,
                StoreClass = Enum.Parse<StoreClass>(s.store + "_ITEM_CLASS"),
                UnlockStatus = StatusOf(s, p),
                UnlockLevel = s.unlockLevel,
                SoftPrice = s.soft,
                HardPrice = s.hard,
                Consumable = s.consumable,
                SoftConsumablePrice = s.softConsumable,
                HardConsumablePrice = s.hardConsumable,
                Equipped = p.Equipped.TryGetValue(s.itemClass, out equipped) && equipped == s.id,
                Icon = Seed.Sprite(s.icon ?? ""),
                ItemData = MakeItemData(s),
            };
            if (s.description != null) item.Description = s.description;
            return item;
        }

        #endregion
    }
}

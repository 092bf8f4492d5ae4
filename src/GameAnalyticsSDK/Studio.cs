using UnityEngine;
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
	public class Studio
	{
		#region public properties

		public string Name{ get; private set; }

		public string ID{ get; private set; }

		public List<GameAnalyticsSDK.Game> Games{ get; private set; }

		#endregion

		#region public constructor

		public Studio(string name, string id, List<Game> games)
		{
			Name = name;
			ID = id;
			Games = games;
		}
		#endregion

		#region public static methods

		/// <summary>
		/// Returns just "-" for a null list. Each entry gets one more trailing space than the one
		/// before it, so two studios both named "A" come out as "A" and "A ".
		/// </summary>
		public static string[] GetStudioNames(List<Studio> studios, bool addFirstEmpty = true)
		{
			
			if(studios == null)
			{
				return new string[]{"-"};
			}

			if(addFirstEmpty)
			{
				string[] studioNames = new string[studios.Count + 1];
				studioNames[0] = "-";

				string append = string.Empty;

				for(int i = 0; i < studios.Count; i++)
				{
					// NOTE: For drop down options to not sort alphabetical, the strings needs to be unique, and cannot be
					// the just a simple string modification. (fx. "Studio") its why its added with spaces
					studioNames[i+1] = studios[i].Name + append;
					append += " ";
				}

				return studioNames;
			}
			else
			{
				string[] studioNames = new string[studios.Count];

				string append = string.Empty;

				for(int i = 0; i < studios.Count; i++)
				{
					// NOTE: For drop down options to not sort alphabetical, the strings needs to be unique, and cannot be
					// the just a simple string modification. (fx. "Studio") its why its added with spaces
					studioNames[i] = studios[i].Name + append;
					append += " ";
				}

				return studioNames;
			}
		}

		public static string[] GetGameNames(int index, List<Studio> studios)
		{
			// index must be a valid position in studios. A null list, or a studio with no games
			// list, yields only "-".
			if(studios == null || studios[index].Games == null)
			{
				return new string[]{"-"};
			}

			// Slot 0 holds the "-" placeholder, so game i is stored at i+1.
			string[] gameNames = new string[studios[index].Games.Count + 1];
			gameNames[0] = "-";

			string append = string.Empty;

			for(int i = 0; i < studios[index].Games.Count; i++)
			{
				// NOTE: For drop down options to not sort alphabetical, the strings needs to be unique, and cannot be
				// the just a simple string modification. (fx. "Studio") its why its added with spaces
				gameNames[i+1] = studios[index].Games[i].Name + append;
				append += " ";
			}

			return gameNames;
		}

		#endregion
	}
}

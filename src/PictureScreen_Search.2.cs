using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
    partial class PictureScreen_Search : GameScreen
    {
		
		
		/// <summary>
		/// Rebuilds the picture list from the device library and fills the numbered result slots
		/// for pictures whose text contains search. Every picture goes into pictures, matching or
		/// not. Only the mynumberNNN and pictureNNN fields pick out the matches. This method writes
		/// only the slots it reaches. It never clears the others, so a slot above the current match
		/// count keeps whatever it held before the call.
		/// </summary>
		public void InitializeMediaLibrary()
		{
			// A new MediaLibrary is opened on every call, so the results always reflect the
			// library as it is at the time of the search.
			mediaLibrary = new MediaLibrary();

            // The list is sized to the library count up front so that adding every picture in the
            // loop below never needs to grow it.
            pictures = new List<Picture>(mediaLibrary.Pictures.Count);

            // This is the position of the current picture in pictures. It counts every picture,
            // not only matches, so a stored slot index can be used directly on pictures or on
            // mediaLibrary.Pictures in enumeration order.
            int playlistindex = 0;
			// This is the running match count that picks which numbered slot receives the current
			// match. It is advanced once per match before the slot checks, so each check compares
			// against the count that includes the picture being processed.
			int playlistpiccount = 0;
			foreach (Picture picture in mediaLibrary.Pictures)
			{
				// Add to list
				pictures.Add(picture);
				
				// The search text is built as date, then " || ", then parent album, album and file
				// name joined by backslashes, all lowercased. For example, parent album
				// "Pictures", album "Camera Roll" and file "IMG_01.jpg" give "<date> ||
				// pictures\camera roll\img_01.jpg". Because the fields are joined into one string,
				// a term can match across a boundary. "roll\img" matches the end of the album name
				// plus the start of the file name, and a term containing " || " or a backslash can
				// match the separators themselves. Date.ToString() and ToLower() both use the
				// current culture, so the date part and the casing depend on the device settings.
				string combined = picture.Date.ToString().ToLower() + " || " + picture.Album.Parent.Name.ToLower()
					 + @"\" + picture.Album.Name.ToLower() + @"\" + picture.Name.ToLower();

				// string.Contains is an ordinal, case-sensitive comparison. Since combined is all
				// lowercase, search has to be lowercase too, or letters that have an upper-case
				// form will never match. An empty search is contained in every string, so every
				// picture counts as a match. A null search makes Contains throw
				// ArgumentNullException.
				if (combined.Contains(search))
				{
					// The count rises for every match, including those past the last numbered
					// slot, so after the loop it reflects all matches rather than only the stored
					// ones.
					playlistpiccount++;


					//playlist
					if (playlistpiccount == 1)
					{
						// Reading pictures at playlistindex is valid only because the picture was
						// added to the list above, before this check. Moving the Add below the
						// match handling would make this index point one past the end of the list.
						mynumber001 = playlistindex;
						// The slot text is built in exactly the same format as combined, so it is
						// the same string that was searched. If the format at the top of the loop
						// changes, every slot text has to change with it, or the results screen
						// will show text that differs from what was matched.
						picture001 =       pictures[mynumber001].Date.ToString().ToLower() + " || " +       pictures[mynumber001].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber001].Album.Name.ToLower() + @"\" + pictures[mynumber001].Name.ToLower();
					}
						
					// The slot checks are separate if statements rather than else-if. Each match
					// therefore evaluates all 250 comparisons, but at most one can be true because
					// the count holds a single value at that point.
					if (playlistpiccount == 2)
					{
						// Each mynumberNNN slot stores a position in pictures, not the Picture
						// itself. The position stays meaningful only while pictures keeps the
						// order in which mediaLibrary.Pictures was enumerated.
						mynumber002 = playlistindex;
						// pictures[mynumber002] here is the same object as picture, so this text
						// equals combined for the current iteration.
						picture002 =       pictures[mynumber002].Date.ToString().ToLower() + " || " +       pictures[mynumber002].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber002].Album.Name.ToLower() + @"\" + pictures[mynumber002].Name.ToLower();
					}
					if (playlistpiccount == 3)
					{
						mynumber003 = playlistindex;
						picture003 =       pictures[mynumber003].Date.ToString().ToLower() + " || " +       pictures[mynumber003].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber003].Album.Name.ToLower() + @"\" + pictures[mynumber003].Name.ToLower();
					}
					if (playlistpiccount == 4)
					{
						mynumber004 = playlistindex;
						picture004 =       pictures[mynumber004].Date.ToString().ToLower() + " || " +       pictures[mynumber004].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber004].Album.Name.ToLower() + @"\" + pictures[mynumber004].Name.ToLower();
					}
					if (playlistpiccount == 5)
					{
						mynumber005 = playlistindex;
						picture005 =       pictures[mynumber005].Date.ToString().ToLower() + " || " +       pictures[mynumber005].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber005].Album.Name.ToLower() + @"\" + pictures[mynumber005].Name.ToLower();
					}
					if (playlistpiccount == 6)
					{
						mynumber006 = playlistindex;
						picture006 =       pictures[mynumber006].Date.ToString().ToLower() + " || " +       pictures[mynumber006].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber006].Album.Name.ToLower() + @"\" + pictures[mynumber006].Name.ToLower();
					}
					if (playlistpiccount == 7)
					{
						mynumber007 = playlistindex;
						picture007 =       pictures[mynumber007].Date.ToString().ToLower() + " || " +       pictures[mynumber007].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber007].Album.Name.ToLower() + @"\" + pictures[mynumber007].Name.ToLower();
					}
					if (playlistpiccount == 8)
					{
						mynumber008 = playlistindex;
						picture008 =       pictures[mynumber008].Date.ToString().ToLower() + " || " +       pictures[mynumber008].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber008].Album.Name.ToLower() + @"\" + pictures[mynumber008].Name.ToLower();
					}
					if (playlistpiccount == 9)
					{
						mynumber009 = playlistindex;
						picture009 =       pictures[mynumber009].Date.ToString().ToLower() + " || " +       pictures[mynumber009].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber009].Album.Name.ToLower() + @"\" + pictures[mynumber009].Name.ToLower();
					}
					if (playlistpiccount == 10)
					{
						mynumber010 = playlistindex;
						picture010 =       pictures[mynumber010].Date.ToString().ToLower() + " || " +       pictures[mynumber010].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber010].Album.Name.ToLower() + @"\" + pictures[mynumber010].Name.ToLower();
					}
					if (playlistpiccount == 11)
					{
						mynumber011 = playlistindex;
						picture011 =       pictures[mynumber011].Date.ToString().ToLower() + " || " +       pictures[mynumber011].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber011].Album.Name.ToLower() + @"\" + pictures[mynumber011].Name.ToLower();
					}
					if (playlistpiccount == 12)
					{
						mynumber012 = playlistindex;
						picture012 =       pictures[mynumber012].Date.ToString().ToLower() + " || " +       pictures[mynumber012].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber012].Album.Name.ToLower() + @"\" + pictures[mynumber012].Name.ToLower();
					}
					if (playlistpiccount == 13)
					{
						mynumber013 = playlistindex;
						picture013 =       pictures[mynumber013].Date.ToString().ToLower() + " || " +       pictures[mynumber013].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber013].Album.Name.ToLower() + @"\" + pictures[mynumber013].Name.ToLower();
					}
					if (playlistpiccount == 14)
					{
						mynumber014 = playlistindex;
						picture014 =       pictures[mynumber014].Date.ToString().ToLower() + " || " +       pictures[mynumber014].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber014].Album.Name.ToLower() + @"\" + pictures[mynumber014].Name.ToLower();
					}
					if (playlistpiccount == 15)
					{
						mynumber015 = playlistindex;
						picture015 =       pictures[mynumber015].Date.ToString().ToLower() + " || " +       pictures[mynumber015].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber015].Album.Name.ToLower() + @"\" + pictures[mynumber015].Name.ToLower();
					}
					if (playlistpiccount == 16)
					{
						mynumber016 = playlistindex;
						picture016 =       pictures[mynumber016].Date.ToString().ToLower() + " || " +       pictures[mynumber016].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber016].Album.Name.ToLower() + @"\" + pictures[mynumber016].Name.ToLower();
					}
					if (playlistpiccount == 17)
					{
						mynumber017 = playlistindex;
						picture017 =       pictures[mynumber017].Date.ToString().ToLower() + " || " +       pictures[mynumber017].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber017].Album.Name.ToLower() + @"\" + pictures[mynumber017].Name.ToLower();
					}
					if (playlistpiccount == 18)
					{
						mynumber018 = playlistindex;
						picture018 =       pictures[mynumber018].Date.ToString().ToLower() + " || " +       pictures[mynumber018].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber018].Album.Name.ToLower() + @"\" + pictures[mynumber018].Name.ToLower();
					}
					if (playlistpiccount == 19)
					{
						mynumber019 = playlistindex;
						picture019 =       pictures[mynumber019].Date.ToString().ToLower() + " || " +       pictures[mynumber019].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber019].Album.Name.ToLower() + @"\" + pictures[mynumber019].Name.ToLower();
					}
					if (playlistpiccount == 20)
					{
						mynumber020 = playlistindex;
						picture020 =       pictures[mynumber020].Date.ToString().ToLower() + " || " +       pictures[mynumber020].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber020].Album.Name.ToLower() + @"\" + pictures[mynumber020].Name.ToLower();
					}
					if (playlistpiccount == 21)
					{
						mynumber021 = playlistindex;
						picture021 =       pictures[mynumber021].Date.ToString().ToLower() + " || " +       pictures[mynumber021].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber021].Album.Name.ToLower() + @"\" + pictures[mynumber021].Name.ToLower();
					}
					if (playlistpiccount == 22)
					{
						mynumber022 = playlistindex;
						picture022 =       pictures[mynumber022].Date.ToString().ToLower() + " || " +       pictures[mynumber022].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber022].Album.Name.ToLower() + @"\" + pictures[mynumber022].Name.ToLower();
					}
					if (playlistpiccount == 23)
					{
						mynumber023 = playlistindex;
						picture023 =       pictures[mynumber023].Date.ToString().ToLower() + " || " +       pictures[mynumber023].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber023].Album.Name.ToLower() + @"\" + pictures[mynumber023].Name.ToLower();
					}
					if (playlistpiccount == 24)
					{
						mynumber024 = playlistindex;
						picture024 =       pictures[mynumber024].Date.ToString().ToLower() + " || " +       pictures[mynumber024].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber024].Album.Name.ToLower() + @"\" + pictures[mynumber024].Name.ToLower();
					}
					if (playlistpiccount == 25)
					{
						mynumber025 = playlistindex;
						picture025 =       pictures[mynumber025].Date.ToString().ToLower() + " || " +       pictures[mynumber025].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber025].Album.Name.ToLower() + @"\" + pictures[mynumber025].Name.ToLower();
					}
					if (playlistpiccount == 26)
					{
						mynumber026 = playlistindex;
						picture026 =       pictures[mynumber026].Date.ToString().ToLower() + " || " +       pictures[mynumber026].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber026].Album.Name.ToLower() + @"\" + pictures[mynumber026].Name.ToLower();
					}
					if (playlistpiccount == 27)
					{
						mynumber027 = playlistindex;
						picture027 =       pictures[mynumber027].Date.ToString().ToLower() + " || " +       pictures[mynumber027].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber027].Album.Name.ToLower() + @"\" + pictures[mynumber027].Name.ToLower();
					}
					if (playlistpiccount == 28)
					{
						mynumber028 = playlistindex;
						picture028 =       pictures[mynumber028].Date.ToString().ToLower() + " || " +       pictures[mynumber028].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber028].Album.Name.ToLower() + @"\" + pictures[mynumber028].Name.ToLower();
					}
					if (playlistpiccount == 29)
					{
						mynumber029 = playlistindex;
						picture029 =       pictures[mynumber029].Date.ToString().ToLower() + " || " +       pictures[mynumber029].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber029].Album.Name.ToLower() + @"\" + pictures[mynumber029].Name.ToLower();
					}
					if (playlistpiccount == 30)
					{
						mynumber030 = playlistindex;
						picture030 =       pictures[mynumber030].Date.ToString().ToLower() + " || " +       pictures[mynumber030].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber030].Album.Name.ToLower() + @"\" + pictures[mynumber030].Name.ToLower();
					}
					if (playlistpiccount == 31)
					{
						mynumber031 = playlistindex;
						picture031 =       pictures[mynumber031].Date.ToString().ToLower() + " || " +       pictures[mynumber031].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber031].Album.Name.ToLower() + @"\" + pictures[mynumber031].Name.ToLower();
					}
					if (playlistpiccount == 32)
					{
						mynumber032 = playlistindex;
						picture032 =       pictures[mynumber032].Date.ToString().ToLower() + " || " +       pictures[mynumber032].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber032].Album.Name.ToLower() + @"\" + pictures[mynumber032].Name.ToLower();
						
					}
					if (playlistpiccount == 33)
					{
						mynumber033 = playlistindex;
						picture033 =       pictures[mynumber033].Date.ToString().ToLower() + " || " +       pictures[mynumber033].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber033].Album.Name.ToLower() + @"\" + pictures[mynumber033].Name.ToLower();
					}
					if (playlistpiccount == 34)
					{
						mynumber034 = playlistindex;
						picture034 =       pictures[mynumber034].Date.ToString().ToLower() + " || " +       pictures[mynumber034].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber034].Album.Name.ToLower() + @"\" + pictures[mynumber034].Name.ToLower();
					}
					if (playlistpiccount == 35)
					{
						mynumber035 = playlistindex;
						picture035 =       pictures[mynumber035].Date.ToString().ToLower() + " || " +       pictures[mynumber035].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber035].Album.Name.ToLower() + @"\" + pictures[mynumber035].Name.ToLower();
					}
					if (playlistpiccount == 36)
					{
						mynumber036 = playlistindex;
						picture036 =       pictures[mynumber036].Date.ToString().ToLower() + " || " +       pictures[mynumber036].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber036].Album.Name.ToLower() + @"\" + pictures[mynumber036].Name.ToLower();
					}
					if (playlistpiccount == 37)
					{
						mynumber037 = playlistindex;
						picture037 =       pictures[mynumber037].Date.ToString().ToLower() + " || " +       pictures[mynumber037].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber037].Album.Name.ToLower() + @"\" + pictures[mynumber037].Name.ToLower();
					}
					if (playlistpiccount == 38)
					{
						mynumber038 = playlistindex;
						picture038 =       pictures[mynumber038].Date.ToString().ToLower() + " || " +       pictures[mynumber038].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber038].Album.Name.ToLower() + @"\" + pictures[mynumber038].Name.ToLower();
					}
					if (playlistpiccount == 39)
					{
						mynumber039 = playlistindex;
						picture039 =       pictures[mynumber039].Date.ToString().ToLower() + " || " +       pictures[mynumber039].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber039].Album.Name.ToLower() + @"\" + pictures[mynumber039].Name.ToLower();
					}
					if (playlistpiccount == 40)
					{
						mynumber040 = playlistindex;
						picture040 =       pictures[mynumber040].Date.ToString().ToLower() + " || " +       pictures[mynumber040].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber040].Album.Name.ToLower() + @"\" + pictures[mynumber040].Name.ToLower();
					}
					if (playlistpiccount == 41)
					{
						mynumber041 = playlistindex;
						picture041 =       pictures[mynumber041].Date.ToString().ToLower() + " || " +       pictures[mynumber041].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber041].Album.Name.ToLower() + @"\" + pictures[mynumber041].Name.ToLower();
					}
					if (playlistpiccount == 42)
					{
						mynumber042 = playlistindex;
						picture042 =       pictures[mynumber042].Date.ToString().ToLower() + " || " +       pictures[mynumber042].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber042].Album.Name.ToLower() + @"\" + pictures[mynumber042].Name.ToLower();
					}
					if (playlistpiccount == 43)
					{
						mynumber043 = playlistindex;
						picture043 =       pictures[mynumber043].Date.ToString().ToLower() + " || " +       pictures[mynumber043].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber043].Album.Name.ToLower() + @"\" + pictures[mynumber043].Name.ToLower();
					}
					if (playlistpiccount == 44)
					{
						mynumber044 = playlistindex;
						picture044 =       pictures[mynumber044].Date.ToString().ToLower() + " || " +       pictures[mynumber044].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber044].Album.Name.ToLower() + @"\" + pictures[mynumber044].Name.ToLower();
					}
					if (playlistpiccount == 45)
					{
						mynumber045 = playlistindex;
						picture045 =       pictures[mynumber045].Date.ToString().ToLower() + " || " +       pictures[mynumber045].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber045].Album.Name.ToLower() + @"\" + pictures[mynumber045].Name.ToLower();
					}
					if (playlistpiccount == 46)
					{
						mynumber046 = playlistindex;
						picture046 =       pictures[mynumber046].Date.ToString().ToLower() + " || " +       pictures[mynumber046].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber046].Album.Name.ToLower() + @"\" + pictures[mynumber046].Name.ToLower();
					}
					if (playlistpiccount == 47)
					{
						mynumber047 = playlistindex;
						picture047 =       pictures[mynumber047].Date.ToString().ToLower() + " || " +       pictures[mynumber047].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber047].Album.Name.ToLower() + @"\" + pictures[mynumber047].Name.ToLower();
					}
					if (playlistpiccount == 48)
					{
						mynumber048 = playlistindex;
						picture048 =       pictures[mynumber048].Date.ToString().ToLower() + " || " +       pictures[mynumber048].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber048].Album.Name.ToLower() + @"\" + pictures[mynumber048].Name.ToLower();
					}
					if (playlistpiccount == 49)
					{
						mynumber049 = playlistindex;
					    picture049 =       pictures[mynumber049].Date.ToString().ToLower() + " || " +       pictures[mynumber049].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber049].Album.Name.ToLower() + @"\" + pictures[mynumber049].Name.ToLower();
					}
					if (playlistpiccount == 50)
					{
						mynumber050 = playlistindex;
						picture050 =       pictures[mynumber050].Date.ToString().ToLower() + " || " +       pictures[mynumber050].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber050].Album.Name.ToLower() + @"\" + pictures[mynumber050].Name.ToLower();
					}
					if (playlistpiccount == 51)
					{
						mynumber051 = playlistindex;
						picture051 =       pictures[mynumber051].Date.ToString().ToLower() + " || " +       pictures[mynumber051].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber051].Album.Name.ToLower() + @"\" + pictures[mynumber051].Name.ToLower();
					}
					if (playlistpiccount == 52)
					{
						mynumber052 = playlistindex;
						picture052 =       pictures[mynumber052].Date.ToString().ToLower() + " || " +       pictures[mynumber052].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber052].Album.Name.ToLower() + @"\" + pictures[mynumber052].Name.ToLower();
					}
					if (playlistpiccount == 53)
					{
						mynumber053 = playlistindex;
						picture053 =       pictures[mynumber053].Date.ToString().ToLower() + " || " +       pictures[mynumber053].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber053].Album.Name.ToLower() + @"\" + pictures[mynumber053].Name.ToLower();
					}
					if (playlistpiccount == 54)
					{
						mynumber054 = playlistindex;
						picture054 =       pictures[mynumber054].Date.ToString().ToLower() + " || " +       pictures[mynumber054].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber054].Album.Name.ToLower() + @"\" + pictures[mynumber054].Name.ToLower();
					}
					if (playlistpiccount == 55)
					{
						mynumber055 = playlistindex;
						picture055 =       pictures[mynumber055].Date.ToString().ToLower() + " || " +       pictures[mynumber055].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber055].Album.Name.ToLower() + @"\" + pictures[mynumber055].Name.ToLower();
					}
					if (playlistpiccount == 56)
					{
						mynumber056 = playlistindex;
						picture056 =       pictures[mynumber056].Date.ToString().ToLower() + " || " +       pictures[mynumber056].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber056].Album.Name.ToLower() + @"\" + pictures[mynumber056].Name.ToLower();
					}
					if (playlistpiccount == 57)
					{
						mynumber057 = playlistindex;
						picture057 =       pictures[mynumber057].Date.ToString().ToLower() + " || " +       pictures[mynumber057].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber057].Album.Name.ToLower() + @"\" + pictures[mynumber057].Name.ToLower();
					}
					if (playlistpiccount == 58)
					{
						mynumber058 = playlistindex;
						picture058 =       pictures[mynumber058].Date.ToString().ToLower() + " || " +       pictures[mynumber058].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber058].Album.Name.ToLower() + @"\" + pictures[mynumber058].Name.ToLower();
					}
					if (playlistpiccount == 59)
					{
						mynumber059 = playlistindex;
						picture059 =       pictures[mynumber059].Date.ToString().ToLower() + " || " +       pictures[mynumber059].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber059].Album.Name.ToLower() + @"\" + pictures[mynumber059].Name.ToLower();
					}
					if (playlistpiccount == 60)
					{
						mynumber060 = playlistindex;
						picture060 =       pictures[mynumber060].Date.ToString().ToLower() + " || " +       pictures[mynumber060].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber060].Album.Name.ToLower() + @"\" + pictures[mynumber060].Name.ToLower();
					}
					if (playlistpiccount == 61)
					{
						mynumber061 = playlistindex;
						picture061 =       pictures[mynumber061].Date.ToString().ToLower() + " || " +       pictures[mynumber061].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber061].Album.Name.ToLower() + @"\" + pictures[mynumber061].Name.ToLower();
					}
					if (playlistpiccount == 62)
					{
						mynumber062 = playlistindex;
						picture062 =       pictures[mynumber062].Date.ToString().ToLower() + " || " +       pictures[mynumber062].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber062].Album.Name.ToLower() + @"\" + pictures[mynumber062].Name.ToLower();
					}
					if (playlistpiccount == 63)
					{
						mynumber063 = playlistindex;
						picture063 =       pictures[mynumber063].Date.ToString().ToLower() + " || " +       pictures[mynumber063].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber063].Album.Name.ToLower() + @"\" + pictures[mynumber063].Name.ToLower();
					}
					if (playlistpiccount == 64)
					{
						mynumber064 = playlistindex;
						picture064 =       pictures[mynumber064].Date.ToString().ToLower() + " || " +       pictures[mynumber064].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber064].Album.Name.ToLower() + @"\" + pictures[mynumber064].Name.ToLower();
					}
					if (playlistpiccount == 65)
					{
						mynumber065 = playlistindex;
						picture065 =       pictures[mynumber065].Date.ToString().ToLower() + " || " +       pictures[mynumber065].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber065].Album.Name.ToLower() + @"\" + pictures[mynumber065].Name.ToLower();
					}
					if (playlistpiccount == 66)
					{
						mynumber066 = playlistindex;
						picture066 =       pictures[mynumber066].Date.ToString().ToLower() + " || " +       pictures[mynumber066].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber066].Album.Name.ToLower() + @"\" + pictures[mynumber066].Name.ToLower();
					}
					if (playlistpiccount == 67)
					{
						mynumber067 = playlistindex;
						picture067 =       pictures[mynumber067].Date.ToString().ToLower() + " || " +       pictures[mynumber067].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber067].Album.Name.ToLower() + @"\" + pictures[mynumber067].Name.ToLower();
					}
					if (playlistpiccount == 68)
					{
						mynumber068 = playlistindex;
						picture068 =       pictures[mynumber068].Date.ToString().ToLower() + " || " +       pictures[mynumber068].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber068].Album.Name.ToLower() + @"\" + pictures[mynumber068].Name.ToLower();
					}
					if (playlistpiccount == 69)
					{
						mynumber069 = playlistindex;
						picture069 =       pictures[mynumber069].Date.ToString().ToLower() + " || " +       pictures[mynumber069].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber069].Album.Name.ToLower() + @"\" + pictures[mynumber069].Name.ToLower();
					}
					if (playlistpiccount == 70)
					{
						mynumber070 = playlistindex;
						picture070 =       pictures[mynumber070].Date.ToString().ToLower() + " || " +       pictures[mynumber070].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber070].Album.Name.ToLower() + @"\" + pictures[mynumber070].Name.ToLower();
					}
					if (playlistpiccount == 71)
					{
						mynumber071 = playlistindex;
						picture071 =       pictures[mynumber071].Date.ToString().ToLower() + " || " +       pictures[mynumber071].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber071].Album.Name.ToLower() + @"\" + pictures[mynumber071].Name.ToLower();
					}
					if (playlistpiccount == 72)
					{
						mynumber072 = playlistindex;
						picture072 =       pictures[mynumber072].Date.ToString().ToLower() + " || " +       pictures[mynumber072].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber072].Album.Name.ToLower() + @"\" + pictures[mynumber072].Name.ToLower();
					}
					if (playlistpiccount == 73)
					{
						mynumber073 = playlistindex;
						picture073 =       pictures[mynumber073].Date.ToString().ToLower() + " || " +       pictures[mynumber073].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber073].Album.Name.ToLower() + @"\" + pictures[mynumber073].Name.ToLower();
					}
					if (playlistpiccount == 74)
					{
						mynumber074 = playlistindex;
						picture074 =       pictures[mynumber074].Date.ToString().ToLower() + " || " +       pictures[mynumber074].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber074].Album.Name.ToLower() + @"\" + pictures[mynumber074].Name.ToLower();
					}
					if (playlistpiccount == 75)
					{
						mynumber075 = playlistindex;
						picture075 =       pictures[mynumber075].Date.ToString().ToLower() + " || " +       pictures[mynumber075].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber075].Album.Name.ToLower() + @"\" + pictures[mynumber075].Name.ToLower();
					}
					if (playlistpiccount == 76)
					{
						mynumber076 = playlistindex;
						picture076 =       pictures[mynumber076].Date.ToString().ToLower() + " || " +       pictures[mynumber076].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber076].Album.Name.ToLower() + @"\" + pictures[mynumber076].Name.ToLower();

					}
					if (playlistpiccount == 77)
					{
						mynumber077 = playlistindex;
						picture077 =       pictures[mynumber077].Date.ToString().ToLower() + " || " +       pictures[mynumber077].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber077].Album.Name.ToLower() + @"\" + pictures[mynumber077].Name.ToLower();
					}
					if (playlistpiccount == 78)
					{
						mynumber078 = playlistindex;
						picture078 =       pictures[mynumber078].Date.ToString().ToLower() + " || " +       pictures[mynumber078].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber078].Album.Name.ToLower() + @"\" + pictures[mynumber078].Name.ToLower();
					}
					if (playlistpiccount == 79)
					{
						mynumber079 = playlistindex;
						picture079 =       pictures[mynumber079].Date.ToString().ToLower() + " || " +       pictures[mynumber079].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber079].Album.Name.ToLower() + @"\" + pictures[mynumber079].Name.ToLower();
					}
					if (playlistpiccount == 80)
					{
						mynumber080 = playlistindex;
						picture080 =       pictures[mynumber080].Date.ToString().ToLower() + " || " +       pictures[mynumber080].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber080].Album.Name.ToLower() + @"\" + pictures[mynumber080].Name.ToLower();
					}
					if (playlistpiccount == 81)
					{
						mynumber081 = playlistindex;
						picture081 =       pictures[mynumber081].Date.ToString().ToLower() + " || " +       pictures[mynumber081].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber081].Album.Name.ToLower() + @"\" + pictures[mynumber081].Name.ToLower();
					}
					if (playlistpiccount == 82)
					{
						mynumber082 = playlistindex;
						picture082 =       pictures[mynumber082].Date.ToString().ToLower() + " || " +       pictures[mynumber082].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber082].Album.Name.ToLower() + @"\" + pictures[mynumber082].Name.ToLower();
					}
					if (playlistpiccount == 83)
					{
						mynumber083 = playlistindex;
						picture083 =       pictures[mynumber083].Date.ToString().ToLower() + " || " +       pictures[mynumber083].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber083].Album.Name.ToLower() + @"\" + pictures[mynumber083].Name.ToLower();
					}
					if (playlistpiccount == 84)
					{
						mynumber084 = playlistindex;
						picture084 =       pictures[mynumber084].Date.ToString().ToLower() + " || " +       pictures[mynumber084].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber084].Album.Name.ToLower() + @"\" + pictures[mynumber084].Name.ToLower();
					}
					if (playlistpiccount == 85)
					{
						mynumber085 = playlistindex;
						picture085 =       pictures[mynumber085].Date.ToString().ToLower() + " || " +       pictures[mynumber085].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber085].Album.Name.ToLower() + @"\" + pictures[mynumber085].Name.ToLower();
					}
					if (playlistpiccount == 86)
					{
						mynumber086 = playlistindex;
						picture086 =       pictures[mynumber086].Date.ToString().ToLower() + " || " +       pictures[mynumber086].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber086].Album.Name.ToLower() + @"\" + pictures[mynumber086].Name.ToLower();
					}
					if (playlistpiccount == 87)
					{
						mynumber087 = playlistindex;
						picture087 =       pictures[mynumber087].Date.ToString().ToLower() + " || " +       pictures[mynumber087].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber087].Album.Name.ToLower() + @"\" + pictures[mynumber087].Name.ToLower();
					}
					if (playlistpiccount == 88)
					{
						mynumber088 = playlistindex;
						picture088 =       pictures[mynumber088].Date.ToString().ToLower() + " || " +       pictures[mynumber088].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber088].Album.Name.ToLower() + @"\" + pictures[mynumber088].Name.ToLower();
					}
					if (playlistpiccount == 89)
					{
						mynumber089 = playlistindex;
						picture089 =       pictures[mynumber089].Date.ToString().ToLower() + " || " +       pictures[mynumber089].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber089].Album.Name.ToLower() + @"\" + pictures[mynumber089].Name.ToLower();
					}
					if (playlistpiccount == 90)
					{
						mynumber090 = playlistindex;
						picture090 =       pictures[mynumber090].Date.ToString().ToLower() + " || " +       pictures[mynumber090].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber090].Album.Name.ToLower() + @"\" + pictures[mynumber090].Name.ToLower();
					}
					if (playlistpiccount == 91)
					{
						mynumber091 = playlistindex;
						picture091 =       pictures[mynumber091].Date.ToString().ToLower() + " || " +       pictures[mynumber091].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber091].Album.Name.ToLower() + @"\" + pictures[mynumber091].Name.ToLower();
					}
					if (playlistpiccount == 92)
					{
						mynumber092 = playlistindex;
						picture092 =       pictures[mynumber092].Date.ToString().ToLower() + " || " +       pictures[mynumber092].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber092].Album.Name.ToLower() + @"\" + pictures[mynumber092].Name.ToLower();
					}
					if (playlistpiccount == 93)
					{
						mynumber093 = playlistindex;
						picture093 =       pictures[mynumber093].Date.ToString().ToLower() + " || " +       pictures[mynumber093].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber093].Album.Name.ToLower() + @"\" + pictures[mynumber093].Name.ToLower();
					}
					if (playlistpiccount == 94)
					{
						mynumber094 = playlistindex;
						picture094 =       pictures[mynumber094].Date.ToString().ToLower() + " || " +       pictures[mynumber094].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber094].Album.Name.ToLower() + @"\" + pictures[mynumber094].Name.ToLower();

					}
					if (playlistpiccount == 95)
					{
						mynumber095 = playlistindex;
						picture095 =       pictures[mynumber095].Date.ToString().ToLower() + " || " +       pictures[mynumber095].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber095].Album.Name.ToLower() + @"\" + pictures[mynumber095].Name.ToLower();
					}
					if (playlistpiccount == 96)
					{
						mynumber096 = playlistindex;
						picture096 =       pictures[mynumber096].Date.ToString().ToLower() + " || " +       pictures[mynumber096].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber096].Album.Name.ToLower() + @"\" + pictures[mynumber096].Name.ToLower();
					}
					if (playlistpiccount == 97)
					{
						mynumber097 = playlistindex;
						picture097 =       pictures[mynumber097].Date.ToString().ToLower() + " || " +       pictures[mynumber097].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber097].Album.Name.ToLower() + @"\" + pictures[mynumber097].Name.ToLower();
					}
					if (playlistpiccount == 98)
					{
						mynumber098 = playlistindex;
						picture098 =       pictures[mynumber098].Date.ToString().ToLower() + " || " +       pictures[mynumber098].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber098].Album.Name.ToLower() + @"\" + pictures[mynumber098].Name.ToLower();
					}
					if (playlistpiccount == 99)
					{
						mynumber099 = playlistindex;
						picture099 =       pictures[mynumber099].Date.ToString().ToLower() + " || " +       pictures[mynumber099].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber099].Album.Name.ToLower() + @"\" + pictures[mynumber099].Name.ToLower();
					}
					if (playlistpiccount == 100)
					{
						mynumber100 = playlistindex;
						picture100 =       pictures[mynumber100].Date.ToString().ToLower() + " || " +       pictures[mynumber100].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber100].Album.Name.ToLower() + @"\" + pictures[mynumber100].Name.ToLower();
					}
					if (playlistpiccount == 101)
					{
						mynumber101 = playlistindex;
						picture101 =       pictures[mynumber101].Date.ToString().ToLower() + " || " +       pictures[mynumber101].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber101].Album.Name.ToLower() + @"\" + pictures[mynumber101].Name.ToLower();

					}
					if (playlistpiccount == 102)
					{
						mynumber102 = playlistindex;
						picture102 =       pictures[mynumber102].Date.ToString().ToLower() + " || " +       pictures[mynumber102].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber102].Album.Name.ToLower() + @"\" + pictures[mynumber102].Name.ToLower();
					}
					if (playlistpiccount == 103)
					{
						mynumber103 = playlistindex;
						picture103 =       pictures[mynumber103].Date.ToString().ToLower() + " || " +       pictures[mynumber103].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber103].Album.Name.ToLower() + @"\" + pictures[mynumber103].Name.ToLower();
					}
					if (playlistpiccount == 104)
					{
						mynumber104 = playlistindex;
						picture104 =       pictures[mynumber104].Date.ToString().ToLower() + " || " +       pictures[mynumber104].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber104].Album.Name.ToLower() + @"\" + pictures[mynumber104].Name.ToLower();
					}
					if (playlistpiccount == 105)
					{
						mynumber105 = playlistindex;
						picture105 =       pictures[mynumber105].Date.ToString().ToLower() + " || " +       pictures[mynumber105].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber105].Album.Name.ToLower() + @"\" + pictures[mynumber105].Name.ToLower();
					}
					if (playlistpiccount == 106)
					{
						mynumber106 = playlistindex;
						picture106 =       pictures[mynumber106].Date.ToString().ToLower() + " || " +       pictures[mynumber106].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber106].Album.Name.ToLower() + @"\" + pictures[mynumber106].Name.ToLower();
					}
					if (playlistpiccount == 107)
					{
						mynumber107 = playlistindex;
						picture107 =       pictures[mynumber107].Date.ToString().ToLower() + " || " +       pictures[mynumber107].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber107].Album.Name.ToLower() + @"\" + pictures[mynumber107].Name.ToLower();
					}
					if (playlistpiccount == 108)
					{
						mynumber108 = playlistindex;
						picture108 =       pictures[mynumber108].Date.ToString().ToLower() + " || " +       pictures[mynumber108].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber108].Album.Name.ToLower() + @"\" + pictures[mynumber108].Name.ToLower();

					}
					if (playlistpiccount == 109)
					{
						mynumber109 = playlistindex;
						picture109 =       pictures[mynumber109].Date.ToString().ToLower() + " || " +       pictures[mynumber109].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber109].Album.Name.ToLower() + @"\" + pictures[mynumber109].Name.ToLower();
					}
					if (playlistpiccount == 110)
					{
						mynumber110 = playlistindex;
						picture110 =       pictures[mynumber110].Date.ToString().ToLower() + " || " +       pictures[mynumber110].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber110].Album.Name.ToLower() + @"\" + pictures[mynumber110].Name.ToLower();
					}
					if (playlistpiccount == 111)
					{
						mynumber111 = playlistindex;
						picture111 =       pictures[mynumber111].Date.ToString().ToLower() + " || " +       pictures[mynumber111].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber111].Album.Name.ToLower() + @"\" + pictures[mynumber111].Name.ToLower();
					}
					if (playlistpiccount == 112)
					{
						mynumber112 = playlistindex;
						picture112 =       pictures[mynumber112].Date.ToString().ToLower() + " || " +       pictures[mynumber112].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber112].Album.Name.ToLower() + @"\" + pictures[mynumber112].Name.ToLower();
					}
					if (playlistpiccount == 113)
					{
						mynumber113 = playlistindex;
						picture113 =       pictures[mynumber113].Date.ToString().ToLower() + " || " +       pictures[mynumber113].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber113].Album.Name.ToLower() + @"\" + pictures[mynumber113].Name.ToLower();

					}
					if (playlistpiccount == 114)
					{
						mynumber114 = playlistindex;
						picture114 =       pictures[mynumber114].Date.ToString().ToLower() + " || " +       pictures[mynumber114].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber114].Album.Name.ToLower() + @"\" + pictures[mynumber114].Name.ToLower();
					}
					if (playlistpiccount == 115)
					{
						mynumber115 = playlistindex;
						picture115 =       pictures[mynumber115].Date.ToString().ToLower() + " || " +       pictures[mynumber115].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber115].Album.Name.ToLower() + @"\" + pictures[mynumber115].Name.ToLower();

					}
					if (playlistpiccount == 116)
					{
						mynumber116 = playlistindex;
						picture116 =       pictures[mynumber116].Date.ToString().ToLower() + " || " +       pictures[mynumber116].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber116].Album.Name.ToLower() + @"\" + pictures[mynumber116].Name.ToLower();
					}
					if (playlistpiccount == 117)
					{
						mynumber117 = playlistindex;
						picture117 =       pictures[mynumber117].Date.ToString().ToLower() + " || " +       pictures[mynumber117].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber117].Album.Name.ToLower() + @"\" + pictures[mynumber117].Name.ToLower();
					}
					if (playlistpiccount == 118)
					{
						mynumber118 = playlistindex;
						picture118 =       pictures[mynumber118].Date.ToString().ToLower() + " || " +       pictures[mynumber118].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber118].Album.Name.ToLower() + @"\" + pictures[mynumber118].Name.ToLower();

					}
					if (playlistpiccount == 119)
					{
						mynumber119 = playlistindex;
						picture119 =       pictures[mynumber119].Date.ToString().ToLower() + " || " +       pictures[mynumber119].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber119].Album.Name.ToLower() + @"\" + pictures[mynumber119].Name.ToLower();
					}
					if (playlistpiccount == 120)
					{
						mynumber120 = playlistindex;
						picture120 =       pictures[mynumber120].Date.ToString().ToLower() + " || " +       pictures[mynumber120].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber120].Album.Name.ToLower() + @"\" + pictures[mynumber120].Name.ToLower();

					}
					if (playlistpiccount == 121)
					{
						mynumber121 = playlistindex;
						picture121 =       pictures[mynumber121].Date.ToString().ToLower() + " || " +       pictures[mynumber121].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber121].Album.Name.ToLower() + @"\" + pictures[mynumber121].Name.ToLower();

					}
					if (playlistpiccount == 122)
					{
						mynumber122 = playlistindex;
						picture122 =       pictures[mynumber122].Date.ToString().ToLower() + " || " +       pictures[mynumber122].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber122].Album.Name.ToLower() + @"\" + pictures[mynumber122].Name.ToLower();

					}
					if (playlistpiccount == 123)
					{
						mynumber123 = playlistindex;
						picture123 =       pictures[mynumber123].Date.ToString().ToLower() + " || " +       pictures[mynumber123].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber123].Album.Name.ToLower() + @"\" + pictures[mynumber123].Name.ToLower();

					}
					if (playlistpiccount == 124)
					{
						mynumber124 = playlistindex;
						picture124 =       pictures[mynumber124].Date.ToString().ToLower() + " || " +       pictures[mynumber124].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber124].Album.Name.ToLower() + @"\" + pictures[mynumber124].Name.ToLower();
					}
					if (playlistpiccount == 125)
					{
						mynumber125 = playlistindex;
						picture125 =       pictures[mynumber125].Date.ToString().ToLower() + " || " +       pictures[mynumber125].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber125].Album.Name.ToLower() + @"\" + pictures[mynumber125].Name.ToLower();

					}
					if (playlistpiccount == 126)
					{
						mynumber126 = playlistindex;
						picture126 =       pictures[mynumber126].Date.ToString().ToLower() + " || " +       pictures[mynumber126].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber126].Album.Name.ToLower() + @"\" + pictures[mynumber126].Name.ToLower();

					}
					if (playlistpiccount == 127)
					{
						mynumber127 = playlistindex;
						picture127 =       pictures[mynumber127].Date.ToString().ToLower() + " || " +       pictures[mynumber127].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber127].Album.Name.ToLower() + @"\" + pictures[mynumber127].Name.ToLower();
					}
					if (playlistpiccount == 128)
					{
						mynumber128 = playlistindex;
						picture128 =       pictures[mynumber128].Date.ToString().ToLower() + " || " +       pictures[mynumber128].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber128].Album.Name.ToLower() + @"\" + pictures[mynumber128].Name.ToLower();

					}
					if (playlistpiccount == 129)
					{
						mynumber129 = playlistindex;
						picture129 =       pictures[mynumber129].Date.ToString().ToLower() + " || " +       pictures[mynumber129].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber129].Album.Name.ToLower() + @"\" + pictures[mynumber129].Name.ToLower();
					}
					if (playlistpiccount == 130)
					{
						mynumber130 = playlistindex;
						picture130 =       pictures[mynumber130].Date.ToString().ToLower() + " || " +       pictures[mynumber130].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber130].Album.Name.ToLower() + @"\" + pictures[mynumber130].Name.ToLower();

					}
					if (playlistpiccount == 131)
					{
						mynumber131 = playlistindex;
						picture131 =       pictures[mynumber131].Date.ToString().ToLower() + " || " +       pictures[mynumber131].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber131].Album.Name.ToLower() + @"\" + pictures[mynumber131].Name.ToLower();

					}
					if (playlistpiccount == 132)
					{
						mynumber132 = playlistindex;
						picture132 =       pictures[mynumber132].Date.ToString().ToLower() + " || " +       pictures[mynumber132].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber132].Album.Name.ToLower() + @"\" + pictures[mynumber132].Name.ToLower();

					}
					if (playlistpiccount == 133)
					{
						mynumber133 = playlistindex;
						picture133 =       pictures[mynumber133].Date.ToString().ToLower() + " || " +       pictures[mynumber133].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber133].Album.Name.ToLower() + @"\" + pictures[mynumber133].Name.ToLower();

					}
					if (playlistpiccount == 134)
					{
						mynumber134 = playlistindex;
						picture134 =       pictures[mynumber134].Date.ToString().ToLower() + " || " +       pictures[mynumber134].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber134].Album.Name.ToLower() + @"\" + pictures[mynumber134].Name.ToLower();

					}
					if (playlistpiccount == 135)
					{
						mynumber135 = playlistindex;
						picture135 =       pictures[mynumber135].Date.ToString().ToLower() + " || " +       pictures[mynumber135].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber135].Album.Name.ToLower() + @"\" + pictures[mynumber135].Name.ToLower();

					}
					if (playlistpiccount == 136)
					{
						mynumber136 = playlistindex;
						picture136 =       pictures[mynumber136].Date.ToString().ToLower() + " || " +       pictures[mynumber136].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber136].Album.Name.ToLower() + @"\" + pictures[mynumber136].Name.ToLower();
					}
					if (playlistpiccount == 137)
					{
						mynumber137 = playlistindex;
						picture137 =       pictures[mynumber137].Date.ToString().ToLower() + " || " +       pictures[mynumber137].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber137].Album.Name.ToLower() + @"\" + pictures[mynumber137].Name.ToLower();

					}
					if (playlistpiccount == 138)
					{
						mynumber138 = playlistindex;
						picture138 =       pictures[mynumber138].Date.ToString().ToLower() + " || " +       pictures[mynumber138].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber138].Album.Name.ToLower() + @"\" + pictures[mynumber138].Name.ToLower();

					}
					if (playlistpiccount == 139)
					{
						mynumber139 = playlistindex;
						picture139 =       pictures[mynumber139].Date.ToString().ToLower() + " || " +       pictures[mynumber139].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber139].Album.Name.ToLower() + @"\" + pictures[mynumber139].Name.ToLower();

					}
					if (playlistpiccount == 140)
					{
						mynumber140 = playlistindex;
						picture140 =       pictures[mynumber140].Date.ToString().ToLower() + " || " +       pictures[mynumber140].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber140].Album.Name.ToLower() + @"\" + pictures[mynumber140].Name.ToLower();

					}
					if (playlistpiccount == 141)
					{
						mynumber141 = playlistindex;
						picture141 =       pictures[mynumber141].Date.ToString().ToLower() + " || " +       pictures[mynumber141].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber141].Album.Name.ToLower() + @"\" + pictures[mynumber141].Name.ToLower();

					}
					if (playlistpiccount == 142)
					{
						mynumber142 = playlistindex;
						picture142 =       pictures[mynumber142].Date.ToString().ToLower() + " || " +       pictures[mynumber142].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber142].Album.Name.ToLower() + @"\" + pictures[mynumber142].Name.ToLower();

					}
					if (playlistpiccount == 143)
					{
						mynumber143 = playlistindex;
						picture143 =       pictures[mynumber143].Date.ToString().ToLower() + " || " +       pictures[mynumber143].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber143].Album.Name.ToLower() + @"\" + pictures[mynumber143].Name.ToLower();

					}
					if (playlistpiccount == 144)
					{
						mynumber144 = playlistindex;
						picture144 =       pictures[mynumber144].Date.ToString().ToLower() + " || " +       pictures[mynumber144].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber144].Album.Name.ToLower() + @"\" + pictures[mynumber144].Name.ToLower();

					}
					if (playlistpiccount == 145)
					{
						mynumber145 = playlistindex;
						picture145 =       pictures[mynumber145].Date.ToString().ToLower() + " || " +       pictures[mynumber145].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber145].Album.Name.ToLower() + @"\" + pictures[mynumber145].Name.ToLower();

					}
					if (playlistpiccount == 146)
					{
						mynumber146 = playlistindex;
						picture146 =       pictures[mynumber146].Date.ToString().ToLower() + " || " +       pictures[mynumber146].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber146].Album.Name.ToLower() + @"\" + pictures[mynumber146].Name.ToLower();

					}
					if (playlistpiccount == 147)
					{
						mynumber147 = playlistindex;
						picture147 =       pictures[mynumber147].Date.ToString().ToLower() + " || " +       pictures[mynumber147].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber147].Album.Name.ToLower() + @"\" + pictures[mynumber147].Name.ToLower();

					}
					if (playlistpiccount == 148)
					{
						mynumber148 = playlistindex;
						picture148 =       pictures[mynumber148].Date.ToString().ToLower() + " || " +       pictures[mynumber148].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber148].Album.Name.ToLower() + @"\" + pictures[mynumber148].Name.ToLower();

					}
					if (playlistpiccount == 149)
					{
						mynumber149 = playlistindex;
						picture149 =       pictures[mynumber149].Date.ToString().ToLower() + " || " +       pictures[mynumber149].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber149].Album.Name.ToLower() + @"\" + pictures[mynumber149].Name.ToLower();

					}
					if (playlistpiccount == 150)
					{
						mynumber150 = playlistindex;
						picture150 =       pictures[mynumber150].Date.ToString().ToLower() + " || " +       pictures[mynumber150].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber150].Album.Name.ToLower() + @"\" + pictures[mynumber150].Name.ToLower();

					}
					if (playlistpiccount == 151)
					{
						mynumber151 = playlistindex;
						picture151 =       pictures[mynumber151].Date.ToString().ToLower() + " || " +       pictures[mynumber151].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber151].Album.Name.ToLower() + @"\" + pictures[mynumber151].Name.ToLower();

					}
					if (playlistpiccount == 152)
					{
						mynumber152 = playlistindex;
						picture152 =       pictures[mynumber152].Date.ToString().ToLower() + " || " +       pictures[mynumber152].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber152].Album.Name.ToLower() + @"\" + pictures[mynumber152].Name.ToLower();

					}
					if (playlistpiccount == 153)
					{
						mynumber153 = playlistindex;
						picture153 =       pictures[mynumber153].Date.ToString().ToLower() + " || " +       pictures[mynumber153].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber153].Album.Name.ToLower() + @"\" + pictures[mynumber153].Name.ToLower();
					}
					if (playlistpiccount == 154)
					{
						mynumber154 = playlistindex;
						picture154 =       pictures[mynumber154].Date.ToString().ToLower() + " || " +       pictures[mynumber154].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber154].Album.Name.ToLower() + @"\" + pictures[mynumber154].Name.ToLower();
					}
					if (playlistpiccount == 155)
					{
						mynumber155 = playlistindex;
						picture155 =       pictures[mynumber155].Date.ToString().ToLower() + " || " +       pictures[mynumber155].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber155].Album.Name.ToLower() + @"\" + pictures[mynumber155].Name.ToLower();

					}
					if (playlistpiccount == 156)
					{
						mynumber156 = playlistindex;
						picture156 =       pictures[mynumber156].Date.ToString().ToLower() + " || " +       pictures[mynumber156].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber156].Album.Name.ToLower() + @"\" + pictures[mynumber156].Name.ToLower();
					}
					if (playlistpiccount == 157)
					{
						mynumber157 = playlistindex;
						picture157 =       pictures[mynumber157].Date.ToString().ToLower() + " || " +       pictures[mynumber157].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber157].Album.Name.ToLower() + @"\" + pictures[mynumber157].Name.ToLower();
					}
					if (playlistpiccount == 158)
					{
						mynumber158 = playlistindex;
						picture158 =       pictures[mynumber158].Date.ToString().ToLower() + " || " +       pictures[mynumber158].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber158].Album.Name.ToLower() + @"\" + pictures[mynumber158].Name.ToLower();
					}
					if (playlistpiccount == 159)
					{
						mynumber159 = playlistindex;
						picture159 =       pictures[mynumber159].Date.ToString().ToLower() + " || " +       pictures[mynumber159].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber159].Album.Name.ToLower() + @"\" + pictures[mynumber159].Name.ToLower();
					}
					if (playlistpiccount == 160)
					{
						mynumber160 = playlistindex;
						picture160 =       pictures[mynumber160].Date.ToString().ToLower() + " || " +       pictures[mynumber160].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber160].Album.Name.ToLower() + @"\" + pictures[mynumber160].Name.ToLower();

					}
					if (playlistpiccount == 161)
					{
						mynumber161 = playlistindex;
						picture161 =       pictures[mynumber161].Date.ToString().ToLower() + " || " +       pictures[mynumber161].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber161].Album.Name.ToLower() + @"\" + pictures[mynumber161].Name.ToLower();
					}
					if (playlistpiccount == 162)
					{
						mynumber162 = playlistindex;
						picture162 =       pictures[mynumber162].Date.ToString().ToLower() + " || " +       pictures[mynumber162].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber162].Album.Name.ToLower() + @"\" + pictures[mynumber162].Name.ToLower();
					}
					if (playlistpiccount == 163)
					{
						mynumber163 = playlistindex;
						picture163 =       pictures[mynumber163].Date.ToString().ToLower() + " || " +       pictures[mynumber163].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber163].Album.Name.ToLower() + @"\" + pictures[mynumber163].Name.ToLower();
					}
					if (playlistpiccount == 164)
					{
						mynumber164 = playlistindex;
						picture164 =       pictures[mynumber164].Date.ToString().ToLower() + " || " +       pictures[mynumber164].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber164].Album.Name.ToLower() + @"\" + pictures[mynumber164].Name.ToLower();
					}
					if (playlistpiccount == 165)
					{
						mynumber165 = playlistindex;
						picture165 =       pictures[mynumber165].Date.ToString().ToLower() + " || " +       pictures[mynumber165].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber165].Album.Name.ToLower() + @"\" + pictures[mynumber165].Name.ToLower();
					}
					if (playlistpiccount == 166)
					{
						mynumber166 = playlistindex;
						picture166 =       pictures[mynumber166].Date.ToString().ToLower() + " || " +       pictures[mynumber166].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber166].Album.Name.ToLower() + @"\" + pictures[mynumber166].Name.ToLower();
					}
					if (playlistpiccount == 167)
					{
						mynumber167 = playlistindex;
						picture167 =       pictures[mynumber167].Date.ToString().ToLower() + " || " +       pictures[mynumber167].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber167].Album.Name.ToLower() + @"\" + pictures[mynumber167].Name.ToLower();
					}
					if (playlistpiccount == 168)
					{
						mynumber168 = playlistindex;
						picture168 =       pictures[mynumber168].Date.ToString().ToLower() + " || " +       pictures[mynumber168].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber168].Album.Name.ToLower() + @"\" + pictures[mynumber168].Name.ToLower();
					}
					if (playlistpiccount == 169)
					{
						mynumber169 = playlistindex;
						picture169 =       pictures[mynumber169].Date.ToString().ToLower() + " || " +       pictures[mynumber169].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber169].Album.Name.ToLower() + @"\" + pictures[mynumber169].Name.ToLower();
					}
					if (playlistpiccount == 170)
					{
						mynumber170 = playlistindex;
						picture170 =       pictures[mynumber170].Date.ToString().ToLower() + " || " +       pictures[mynumber170].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber170].Album.Name.ToLower() + @"\" + pictures[mynumber170].Name.ToLower();
					}
					if (playlistpiccount == 171)
					{
						mynumber171 = playlistindex;
						picture171 =       pictures[mynumber171].Date.ToString().ToLower() + " || " +       pictures[mynumber171].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber171].Album.Name.ToLower() + @"\" + pictures[mynumber171].Name.ToLower();

					}
					if (playlistpiccount == 172)
					{
						mynumber172 = playlistindex;
						picture172 =       pictures[mynumber172].Date.ToString().ToLower() + " || " +       pictures[mynumber172].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber172].Album.Name.ToLower() + @"\" + pictures[mynumber172].Name.ToLower();
					}
					if (playlistpiccount == 173)
					{
						mynumber173 = playlistindex;
						picture173 =       pictures[mynumber173].Date.ToString().ToLower() + " || " +       pictures[mynumber173].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber173].Album.Name.ToLower() + @"\" + pictures[mynumber173].Name.ToLower();
					}
					if (playlistpiccount == 174)
					{
						mynumber174 = playlistindex;
						picture174 =       pictures[mynumber174].Date.ToString().ToLower() + " || " +       pictures[mynumber174].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber174].Album.Name.ToLower() + @"\" + pictures[mynumber174].Name.ToLower();
					}
					if (playlistpiccount == 175)
					{
						mynumber175 = playlistindex;
						picture175 =       pictures[mynumber175].Date.ToString().ToLower() + " || " +       pictures[mynumber175].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber175].Album.Name.ToLower() + @"\" + pictures[mynumber175].Name.ToLower();
					}
					if (playlistpiccount == 176)
					{
						mynumber176 = playlistindex;
						picture176 =       pictures[mynumber176].Date.ToString().ToLower() + " || " +       pictures[mynumber176].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber176].Album.Name.ToLower() + @"\" + pictures[mynumber176].Name.ToLower();
					}
					if (playlistpiccount == 177)
					{
						mynumber177 = playlistindex;
						picture177 =       pictures[mynumber177].Date.ToString().ToLower() + " || " +       pictures[mynumber177].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber177].Album.Name.ToLower() + @"\" + pictures[mynumber177].Name.ToLower();
					}
					if (playlistpiccount == 178)
					{
						mynumber178 = playlistindex;
						picture178 =       pictures[mynumber178].Date.ToString().ToLower() + " || " +       pictures[mynumber178].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber178].Album.Name.ToLower() + @"\" + pictures[mynumber178].Name.ToLower();

					}
					if (playlistpiccount == 179)
					{
						mynumber179 = playlistindex;
						picture179 =       pictures[mynumber179].Date.ToString().ToLower() + " || " +       pictures[mynumber179].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber179].Album.Name.ToLower() + @"\" + pictures[mynumber179].Name.ToLower();

					}
					if (playlistpiccount == 180)
					{
						mynumber180 = playlistindex;
						picture180 =       pictures[mynumber180].Date.ToString().ToLower() + " || " +       pictures[mynumber180].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber180].Album.Name.ToLower() + @"\" + pictures[mynumber180].Name.ToLower();
					}
					if (playlistpiccount == 181)
					{
						mynumber181 = playlistindex;
						picture181 =       pictures[mynumber181].Date.ToString().ToLower() + " || " +       pictures[mynumber181].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber181].Album.Name.ToLower() + @"\" + pictures[mynumber181].Name.ToLower();
					}
					if (playlistpiccount == 182)
					{
						mynumber182 = playlistindex;
						picture182 =       pictures[mynumber182].Date.ToString().ToLower() + " || " +       pictures[mynumber182].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber182].Album.Name.ToLower() + @"\" + pictures[mynumber182].Name.ToLower();
					}
					if (playlistpiccount == 183)
					{
						mynumber183 = playlistindex;
						picture183 =       pictures[mynumber183].Date.ToString().ToLower() + " || " +       pictures[mynumber183].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber183].Album.Name.ToLower() + @"\" + pictures[mynumber183].Name.ToLower();

					}
					if (playlistpiccount == 184)
					{
						mynumber184 = playlistindex;
						picture184 =       pictures[mynumber184].Date.ToString().ToLower() + " || " +       pictures[mynumber184].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber184].Album.Name.ToLower() + @"\" + pictures[mynumber184].Name.ToLower();
					}
					if (playlistpiccount == 185)
					{
						mynumber185 = playlistindex;
						picture185 =       pictures[mynumber185].Date.ToString().ToLower() + " || " +       pictures[mynumber185].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber185].Album.Name.ToLower() + @"\" + pictures[mynumber185].Name.ToLower();

					}
					if (playlistpiccount == 186)
					{
						mynumber186 = playlistindex;
						picture186 =       pictures[mynumber186].Date.ToString().ToLower() + " || " +       pictures[mynumber186].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber186].Album.Name.ToLower() + @"\" + pictures[mynumber186].Name.ToLower();

					}
					if (playlistpiccount == 187)
					{
						mynumber187 = playlistindex;
						picture187 =       pictures[mynumber187].Date.ToString().ToLower() + " || " +       pictures[mynumber187].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber187].Album.Name.ToLower() + @"\" + pictures[mynumber187].Name.ToLower();
					}
					if (playlistpiccount == 188)
					{
						mynumber188 = playlistindex;
						picture188 =       pictures[mynumber188].Date.ToString().ToLower() + " || " +       pictures[mynumber188].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber188].Album.Name.ToLower() + @"\" + pictures[mynumber188].Name.ToLower();
					}
					if (playlistpiccount == 189)
					{
						mynumber189 = playlistindex;
						picture189 =       pictures[mynumber189].Date.ToString().ToLower() + " || " +       pictures[mynumber189].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber189].Album.Name.ToLower() + @"\" + pictures[mynumber189].Name.ToLower();
					}
					if (playlistpiccount == 190)
					{
						mynumber190 = playlistindex;
						picture190 =       pictures[mynumber190].Date.ToString().ToLower() + " || " +       pictures[mynumber190].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber190].Album.Name.ToLower() + @"\" + pictures[mynumber190].Name.ToLower();

					}
					if (playlistpiccount == 191)
					{
						mynumber191 = playlistindex;
						picture191 =       pictures[mynumber191].Date.ToString().ToLower() + " || " +       pictures[mynumber191].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber191].Album.Name.ToLower() + @"\" + pictures[mynumber191].Name.ToLower();

					}
					if (playlistpiccount == 192)
					{
						mynumber192 = playlistindex;
						picture192 =       pictures[mynumber192].Date.ToString().ToLower() + " || " +       pictures[mynumber192].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber192].Album.Name.ToLower() + @"\" + pictures[mynumber192].Name.ToLower();

					}
					if (playlistpiccount == 193)
					{
						mynumber193 = playlistindex;
						picture193 =       pictures[mynumber193].Date.ToString().ToLower() + " || " +       pictures[mynumber193].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber193].Album.Name.ToLower() + @"\" + pictures[mynumber193].Name.ToLower();

					}
					if (playlistpiccount == 194)
					{
						mynumber194 = playlistindex;
						picture194 =       pictures[mynumber194].Date.ToString().ToLower() + " || " +       pictures[mynumber194].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber194].Album.Name.ToLower() + @"\" + pictures[mynumber194].Name.ToLower();

					}
					if (playlistpiccount == 195)
					{
						mynumber195 = playlistindex;
						picture195 =       pictures[mynumber195].Date.ToString().ToLower() + " || " +       pictures[mynumber195].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber195].Album.Name.ToLower() + @"\" + pictures[mynumber195].Name.ToLower();

					}
					if (playlistpiccount == 196)
					{
						mynumber196 = playlistindex;
						picture196 =       pictures[mynumber196].Date.ToString().ToLower() + " || " +       pictures[mynumber196].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber196].Album.Name.ToLower() + @"\" + pictures[mynumber196].Name.ToLower();

					}
					if (playlistpiccount == 197)
					{
						mynumber197 = playlistindex;
						picture197 =       pictures[mynumber197].Date.ToString().ToLower() + " || " +       pictures[mynumber197].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber197].Album.Name.ToLower() + @"\" + pictures[mynumber197].Name.ToLower();
					}
					if (playlistpiccount == 198)
					{
						mynumber198 = playlistindex;
						picture198 =       pictures[mynumber198].Date.ToString().ToLower() + " || " +       pictures[mynumber198].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber198].Album.Name.ToLower() + @"\" + pictures[mynumber198].Name.ToLower();
					}
					if (playlistpiccount == 199)
					{
						mynumber199 = playlistindex;
						picture199 =       pictures[mynumber199].Date.ToString().ToLower() + " || " +       pictures[mynumber199].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber199].Album.Name.ToLower() + @"\" + pictures[mynumber199].Name.ToLower();
					}
					if (playlistpiccount == 200)
					{
						mynumber200 = playlistindex;
						picture200 =       pictures[mynumber200].Date.ToString().ToLower() + " || " +       pictures[mynumber200].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber200].Album.Name.ToLower() + @"\" + pictures[mynumber200].Name.ToLower();

					}
					if (playlistpiccount == 201)
					{
						mynumber201 = playlistindex;
						picture201 =       pictures[mynumber201].Date.ToString().ToLower() + " || " +       pictures[mynumber201].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber201].Album.Name.ToLower() + @"\" + pictures[mynumber201].Name.ToLower();
					}
					if (playlistpiccount == 202)
					{
						mynumber202 = playlistindex;
						picture202 =       pictures[mynumber202].Date.ToString().ToLower() + " || " +       pictures[mynumber202].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber202].Album.Name.ToLower() + @"\" + pictures[mynumber202].Name.ToLower();
					}
					if (playlistpiccount == 203)
					{
						mynumber203 = playlistindex;
						picture203 =       pictures[mynumber203].Date.ToString().ToLower() + " || " +       pictures[mynumber203].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber203].Album.Name.ToLower() + @"\" + pictures[mynumber203].Name.ToLower();
					}
					if (playlistpiccount == 204)
					{
						mynumber204 = playlistindex;
						picture204 =       pictures[mynumber204].Date.ToString().ToLower() + " || " +       pictures[mynumber204].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber204].Album.Name.ToLower() + @"\" + pictures[mynumber204].Name.ToLower();

					}
					if (playlistpiccount == 205)
					{
						mynumber205 = playlistindex;
						picture205 =       pictures[mynumber205].Date.ToString().ToLower() + " || " +       pictures[mynumber205].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber205].Album.Name.ToLower() + @"\" + pictures[mynumber205].Name.ToLower();
					}
					if (playlistpiccount == 206)
					{
						mynumber206 = playlistindex;
						picture206 =       pictures[mynumber206].Date.ToString().ToLower() + " || " +       pictures[mynumber206].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber206].Album.Name.ToLower() + @"\" + pictures[mynumber206].Name.ToLower();
					}
					if (playlistpiccount == 207)
					{
						mynumber207 = playlistindex;
						picture207 =       pictures[mynumber207].Date.ToString().ToLower() + " || " +       pictures[mynumber207].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber207].Album.Name.ToLower() + @"\" + pictures[mynumber207].Name.ToLower();
					}
					if (playlistpiccount == 208)
					{
						mynumber208 = playlistindex;
						picture208 =       pictures[mynumber208].Date.ToString().ToLower() + " || " +       pictures[mynumber208].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber208].Album.Name.ToLower() + @"\" + pictures[mynumber208].Name.ToLower();

					}
					if (playlistpiccount == 209)
					{
						mynumber209 = playlistindex;
						picture209 =       pictures[mynumber209].Date.ToString().ToLower() + " || " +       pictures[mynumber209].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber209].Album.Name.ToLower() + @"\" + pictures[mynumber209].Name.ToLower();

					}
					if (playlistpiccount == 210)
					{
						mynumber210 = playlistindex;
						picture210 =       pictures[mynumber210].Date.ToString().ToLower() + " || " +       pictures[mynumber210].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber210].Album.Name.ToLower() + @"\" + pictures[mynumber210].Name.ToLower();
					}
					if (playlistpiccount == 211)
					{
						mynumber211 = playlistindex;
						picture211 =       pictures[mynumber211].Date.ToString().ToLower() + " || " +       pictures[mynumber211].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber211].Album.Name.ToLower() + @"\" + pictures[mynumber211].Name.ToLower();

					}
					if (playlistpiccount == 212)
					{
						mynumber212 = playlistindex;
						picture212 =       pictures[mynumber212].Date.ToString().ToLower() + " || " +       pictures[mynumber212].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber212].Album.Name.ToLower() + @"\" + pictures[mynumber212].Name.ToLower();

					}
					if (playlistpiccount == 213)
					{
						mynumber213 = playlistindex;
						picture213 =       pictures[mynumber213].Date.ToString().ToLower() + " || " +       pictures[mynumber213].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber213].Album.Name.ToLower() + @"\" + pictures[mynumber213].Name.ToLower();

					}
					if (playlistpiccount == 214)
					{
						mynumber214 = playlistindex;
						picture214 =       pictures[mynumber214].Date.ToString().ToLower() + " || " +       pictures[mynumber214].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber214].Album.Name.ToLower() + @"\" + pictures[mynumber214].Name.ToLower();

					}
					if (playlistpiccount == 215)
					{
						mynumber215 = playlistindex;
						picture215 =       pictures[mynumber215].Date.ToString().ToLower() + " || " +       pictures[mynumber215].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber215].Album.Name.ToLower() + @"\" + pictures[mynumber215].Name.ToLower();

					}
					if (playlistpiccount == 216)
					{
						mynumber216 = playlistindex;
						picture216 =       pictures[mynumber216].Date.ToString().ToLower() + " || " +       pictures[mynumber216].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber216].Album.Name.ToLower() + @"\" + pictures[mynumber216].Name.ToLower();

					}
					if (playlistpiccount == 217)
					{
						mynumber217 = playlistindex;
						picture217 =       pictures[mynumber217].Date.ToString().ToLower() + " || " +       pictures[mynumber217].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber217].Album.Name.ToLower() + @"\" + pictures[mynumber217].Name.ToLower();

					}
					if (playlistpiccount == 218)
					{
						mynumber218 = playlistindex;
						picture218 =       pictures[mynumber218].Date.ToString().ToLower() + " || " +       pictures[mynumber218].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber218].Album.Name.ToLower() + @"\" + pictures[mynumber218].Name.ToLower();

					}
					if (playlistpiccount == 219)
					{
						mynumber219 = playlistindex;
						picture219 =       pictures[mynumber219].Date.ToString().ToLower() + " || " +       pictures[mynumber219].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber219].Album.Name.ToLower() + @"\" + pictures[mynumber219].Name.ToLower();

					}
					if (playlistpiccount == 220)
					{
						mynumber220 = playlistindex;
						picture220 =       pictures[mynumber220].Date.ToString().ToLower() + " || " +       pictures[mynumber220].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber220].Album.Name.ToLower() + @"\" + pictures[mynumber220].Name.ToLower();
					}
					if (playlistpiccount == 221)
					{
						mynumber221 = playlistindex;
						picture221 =       pictures[mynumber221].Date.ToString().ToLower() + " || " +       pictures[mynumber221].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber221].Album.Name.ToLower() + @"\" + pictures[mynumber221].Name.ToLower();

					}
					if (playlistpiccount == 222)
					{
						mynumber222 = playlistindex;
						picture222 =       pictures[mynumber222].Date.ToString().ToLower() + " || " +       pictures[mynumber222].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber222].Album.Name.ToLower() + @"\" + pictures[mynumber222].Name.ToLower();
					}
					if (playlistpiccount == 223)
					{
						mynumber223 = playlistindex;
						picture223 =       pictures[mynumber223].Date.ToString().ToLower() + " || " +       pictures[mynumber223].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber223].Album.Name.ToLower() + @"\" + pictures[mynumber223].Name.ToLower();
					}
					if (playlistpiccount == 224)
					{
						mynumber224 = playlistindex;
						picture224 =       pictures[mynumber224].Date.ToString().ToLower() + " || " +       pictures[mynumber224].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber224].Album.Name.ToLower() + @"\" + pictures[mynumber224].Name.ToLower();

					}
					if (playlistpiccount == 225)
					{
						mynumber225 = playlistindex;
						picture225 =       pictures[mynumber225].Date.ToString().ToLower() + " || " +       pictures[mynumber225].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber225].Album.Name.ToLower() + @"\" + pictures[mynumber225].Name.ToLower();
					}
					if (playlistpiccount == 226)
					{
						mynumber226 = playlistindex;
						picture226 =       pictures[mynumber226].Date.ToString().ToLower() + " || " +       pictures[mynumber226].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber226].Album.Name.ToLower() + @"\" + pictures[mynumber226].Name.ToLower();

					}
					if (playlistpiccount == 227)
					{
						mynumber227 = playlistindex;
						picture227 =       pictures[mynumber227].Date.ToString().ToLower() + " || " +       pictures[mynumber227].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber227].Album.Name.ToLower() + @"\" + pictures[mynumber227].Name.ToLower();

					}
					if (playlistpiccount == 228)
					{
						mynumber228 = playlistindex;
						picture228 =       pictures[mynumber228].Date.ToString().ToLower() + " || " +       pictures[mynumber228].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber228].Album.Name.ToLower() + @"\" + pictures[mynumber228].Name.ToLower();

					}
					if (playlistpiccount == 229)
					{
						mynumber229 = playlistindex;
						picture229 =       pictures[mynumber229].Date.ToString().ToLower() + " || " +       pictures[mynumber229].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber229].Album.Name.ToLower() + @"\" + pictures[mynumber229].Name.ToLower();

					}
					if (playlistpiccount == 230)
					{
						mynumber230 = playlistindex;
						picture230 =       pictures[mynumber230].Date.ToString().ToLower() + " || " +       pictures[mynumber230].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber230].Album.Name.ToLower() + @"\" + pictures[mynumber230].Name.ToLower();
					}
					if (playlistpiccount == 231)
					{
						mynumber231 = playlistindex;
						picture231 =       pictures[mynumber231].Date.ToString().ToLower() + " || " +       pictures[mynumber231].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber231].Album.Name.ToLower() + @"\" + pictures[mynumber231].Name.ToLower();
					}
					if (playlistpiccount == 232)
					{
						mynumber232 = playlistindex;
						picture232 =       pictures[mynumber232].Date.ToString().ToLower() + " || " +       pictures[mynumber232].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber232].Album.Name.ToLower() + @"\" + pictures[mynumber232].Name.ToLower();
					}
					if (playlistpiccount == 233)
					{
						mynumber233 = playlistindex;
						picture233 =       pictures[mynumber233].Date.ToString().ToLower() + " || " +       pictures[mynumber233].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber233].Album.Name.ToLower() + @"\" + pictures[mynumber233].Name.ToLower();

					}
					if (playlistpiccount == 234)
					{
						mynumber234 = playlistindex;
						picture234 =       pictures[mynumber234].Date.ToString().ToLower() + " || " +       pictures[mynumber234].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber234].Album.Name.ToLower() + @"\" + pictures[mynumber234].Name.ToLower();
					}
					if (playlistpiccount == 235)
					{
						mynumber235 = playlistindex;
						picture235 =       pictures[mynumber235].Date.ToString().ToLower() + " || " +       pictures[mynumber235].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber235].Album.Name.ToLower() + @"\" + pictures[mynumber235].Name.ToLower();
					}
					if (playlistpiccount == 236)
					{
						mynumber236 = playlistindex;
						picture236 =       pictures[mynumber236].Date.ToString().ToLower() + " || " +       pictures[mynumber236].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber236].Album.Name.ToLower() + @"\" + pictures[mynumber236].Name.ToLower();

					}
					if (playlistpiccount == 237)
					{
						mynumber237 = playlistindex;
						picture237 =       pictures[mynumber237].Date.ToString().ToLower() + " || " +       pictures[mynumber237].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber237].Album.Name.ToLower() + @"\" + pictures[mynumber237].Name.ToLower();
					}
					if (playlistpiccount == 238)
					{
						mynumber238 = playlistindex;
						picture238 =       pictures[mynumber238].Date.ToString().ToLower() + " || " +       pictures[mynumber238].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber238].Album.Name.ToLower() + @"\" + pictures[mynumber238].Name.ToLower();

					}
					if (playlistpiccount == 239)
					{
						mynumber239 = playlistindex;
						picture239 =       pictures[mynumber239].Date.ToString().ToLower() + " || " +       pictures[mynumber239].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber239].Album.Name.ToLower() + @"\" + pictures[mynumber239].Name.ToLower();
					}
					if (playlistpiccount == 240)
					{
						mynumber240 = playlistindex;
						picture240 =       pictures[mynumber240].Date.ToString().ToLower() + " || " +       pictures[mynumber240].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber240].Album.Name.ToLower() + @"\" + pictures[mynumber240].Name.ToLower();
					}
					if (playlistpiccount == 241)
					{
						mynumber241 = playlistindex;
						picture241 =       pictures[mynumber241].Date.ToString().ToLower() + " || " +       pictures[mynumber241].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber241].Album.Name.ToLower() + @"\" + pictures[mynumber241].Name.ToLower();

					}
					if (playlistpiccount == 242)
					{
						mynumber242 = playlistindex;
						picture242 =       pictures[mynumber242].Date.ToString().ToLower() + " || " +       pictures[mynumber242].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber242].Album.Name.ToLower() + @"\" + pictures[mynumber242].Name.ToLower();

					}
					if (playlistpiccount == 243)
					{
						mynumber243 = playlistindex;
						picture243 =       pictures[mynumber243].Date.ToString().ToLower() + " || " +       pictures[mynumber243].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber243].Album.Name.ToLower() + @"\" + pictures[mynumber243].Name.ToLower();

					}
					if (playlistpiccount == 244)
					{
						mynumber244 = playlistindex;
						picture244 =       pictures[mynumber244].Date.ToString().ToLower() + " || " +       pictures[mynumber244].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber244].Album.Name.ToLower() + @"\" + pictures[mynumber244].Name.ToLower();
					}
					if (playlistpiccount == 245)
					{
						mynumber245 = playlistindex;
						picture245 =       pictures[mynumber245].Date.ToString().ToLower() + " || " +       pictures[mynumber245].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber245].Album.Name.ToLower() + @"\" + pictures[mynumber245].Name.ToLower();
					}
					if (playlistpiccount == 246)
					{
						mynumber246 = playlistindex;
						picture246 =       pictures[mynumber246].Date.ToString().ToLower() + " || " +       pictures[mynumber246].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber246].Album.Name.ToLower() + @"\" + pictures[mynumber246].Name.ToLower();

					}
					if (playlistpiccount == 247)
					{
						mynumber247 = playlistindex;
						picture247 =       pictures[mynumber247].Date.ToString().ToLower() + " || " +       pictures[mynumber247].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber247].Album.Name.ToLower() + @"\" + pictures[mynumber247].Name.ToLower();

					}
					if (playlistpiccount == 248)
					{
						mynumber248 = playlistindex;
						picture248 =       pictures[mynumber248].Date.ToString().ToLower() + " || " +       pictures[mynumber248].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber248].Album.Name.ToLower() + @"\" + pictures[mynumber248].Name.ToLower();

					}
					if (playlistpiccount == 249)
					{
						mynumber249 = playlistindex;
						picture249 =       pictures[mynumber249].Date.ToString().ToLower() + " || " +       pictures[mynumber249].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber249].Album.Name.ToLower() + @"\" + pictures[mynumber249].Name.ToLower();
					}
					// This is the highest numbered slot. A match whose count goes past 250 reaches
					// no block, so it is not stored in any slot, although its Picture is still in
					// pictures and the loop keeps scanning the rest of the library.
					if (playlistpiccount == 250)
					{
						// The stored index is still a position in the full pictures list, so it
						// can be well above 250 when many non-matching pictures come before this
						// match.
						mynumber250 = playlistindex;
						picture250 =       pictures[mynumber250].Date.ToString().ToLower() + " || " +       pictures[mynumber250].Album.Parent.Name.ToLower()
					 + @"\" +       pictures[mynumber250].Album.Name.ToLower() + @"\" + pictures[mynumber250].Name.ToLower();
					}
				}
				// The index advances after each picture whether it matched or not. At the start of
				// every iteration it equals the number of pictures already added, so after the Add
				// it is the index of the current picture.
				playlistindex++;

			}
			
		}
		
	}
	
	
}

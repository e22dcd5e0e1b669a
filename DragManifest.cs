using System;

namespace melriNo
{
    /// <summary>
    /// Manages the drag cycle between drag bots and drop sites.
    /// </summary>
	public class DragManifest
	{
        /// <summary>
        /// Holds the drop site currently entered by the active drag; the null state means none.
        /// </summary>
        private ControlSystem _ControlSystem;
        private DropSiteCollection _DropSites;
        private DragBotCollection _DragBots;
        private DropSite _DropSite;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aControlSystem">The ControlSystem to operate under.</param>
		public DragManifest( ControlSystem aControlSystem )
		{
            _ControlSystem = aControlSystem;
            _DropSites = new DropSiteCollection();
            _DragBots = new DragBotCollection();
		}



        /// <summary>
        /// Looks for a suitable place to drop the given drag bot.
        /// </summary>
        /// <param name="aDragBot">The drag bot looking for a place to drop.</param>
        /// <returns>The drop site; null if no compatible drop site was available.</returns>
        private DropSite FindCompatibleDropSite( DragBot aDragBot )
        {
            // The first compatible site in registration order wins, so sites added earlier take
            // priority when several accept the same bot.
            int t = 0;
            DropSite dropSite = null;
            while ( dropSite == null && t < _DropSites.Count )
            {
                DropSite ds = _DropSites[t];
                if ( ds.IsCompatible( aDragBot ) )
                {
                    dropSite = ds;
                }
                else
                {
                    t++;
                }
            }

            return dropSite;
        }


        /// <summary>
        /// Delegate for handling the start of a drag cycle.
        /// </summary>
        /// <param name="aDragBot">The drag bot in the drag operation.</param>
        public void Start( DragBot aDragBot )
        {
            // Clears any site left over from an earlier drag before the bot starts.
            _DropSite = null;
            aDragBot.Start();
        }

        /// <summary>
        /// Delegate for handling drag cycle events.
        /// </summary>
        /// <param name="aDragBot">The drag bot in the drag operation.</param>
        public void Drag( DragBot aDragBot, Point aCumulativeDelta )
        {
            // Paint caching wraps the whole step so the bot move and the drop site enter, leave
            // and hover updates paint together; finally ends cache mode even if a handler throws.
            _ControlSystem.PaintDeck.StartCacheMode();
            try
            {
                // The bot moves first so compatibility is tested against its new position.
                aDragBot.Drag( aCumulativeDelta );

                DropSite dropSite = FindCompatibleDropSite( aDragBot );
                if ( dropSite == null )
                {
                    // No compatible site any more: leave the previous one, if any.
                    if ( _DropSite != null )
                    {
                        _DropSite.Leave( aDragBot );
                        _DropSite = null;
                    }
                }
                else
                {
                    if ( _DropSite == null )
                    {
                        _DropSite = dropSite;
                        _DropSite.Enter( aDragBot );
                    }
                    else if ( dropSite != _DropSite )
                    {
                        _DropSite.Leave( aDragBot );
                        _DropSite = dropSite;
                        _DropSite.Enter( aDragBot );
                    }

                    // Hover runs on every drag step while a site is held, including the step that
                    // entered it.
                    _DropSite.Hover( aDragBot );
                }
            }
            finally
            {
                _ControlSystem.PaintDeck.EndCacheMode();
            }
        }

        /// <summary>
        /// Delegate for handling the end of a drag cycle.
        /// </summary>
        /// <param name="aDragBot">The drag bot in the drag operation.</param>
        public void End( DragBot aDragBot )
        {
            _ControlSystem.PaintDeck.StartCacheMode();
            try
            {
                // With a site the bot gets Land and its End is not called; without one it gets
                // End.
                if ( _DropSite != null )
                {
                    // The bot lands before the site does, so the site sees the bot after its own
                    // landing work.
                    aDragBot.Land( _DropSite );
                    _DropSite.Land( aDragBot );
                    _DropSite = null;
                }
                else
                {
                    aDragBot.End();
                }
            }
            finally
            {
                _ControlSystem.PaintDeck.EndCacheMode();
            }
        }

        /// <summary>
        /// Delegate for handling the cancel of a drag cycle.
        /// </summary>
        /// <param name="aDragBot">The drag bot in the drag operation.</param>
        public void Cancel( DragBot aDragBot )
        {
            // The bot is cancelled before the site, and no cache mode is used here.
            aDragBot.Cancel();

            if ( _DropSite != null )
            {
                _DropSite.Cancel( aDragBot );
                _DropSite = null;
            }
        }

        /// <summary>
        /// Finds the drag bot for the given control.
        /// </summary>
        /// <param name="aControl">The control whose corresponding drag bot is being sought.</param>
        /// <returns>The drag bot; null if the drag bot for the given control is not regsitered.</returns>
        public DragBot GetDragBot( Control aControl )
        {
            return _DragBots[aControl];
        }

        /// <summary>
        /// The drop site to which a drag bot is currently decided to drop onto.
        /// </summary>
        public DropSite DropSite
        {
            get{return _DropSite;}
        }

        /// <summary>
        /// Adds a drag bot to the manifest.
        /// </summary>
        /// <param name="aDragBot">The drag bot to be added to the manifest.</param>
        public void AddDragBot( DragBot aDragBot )
        {
            // The control system is attached before the bot is stored, which also registers its
            // trap with the mouse; if the add then throws as a duplicate, the trap remains
            // registered.
            aDragBot.ControlSystem = _ControlSystem; //Hook the control system to the passed in drag bot
            _DragBots.Add( aDragBot );
        }

        /// <summary>
        /// Removes a drag bot to the manifest.
        /// </summary>
        /// <param name="aDragBot">The drag bot to be removed from the manifest.</param>
        public void RemoveDragBot( DragBot aDragBot )
        {
            // Detaching first removes the trap from the mouse even if the removal below throws.
            aDragBot.ControlSystem = null; //Unhook
            _DragBots.Remove( aDragBot );
        }

        /// <summary>
        /// Adds a drop site to the manifest for consideration of where a drag bot can be placed.
        /// </summary>
        /// <param name="aDropSite">The drop site to add to the manifest.</param>
        public void AddDropSite( DropSite aDropSite )
        {
            // Drop sites only record the control system; no mouse registration happens.
            aDropSite.ControlSystem = _ControlSystem;
            _DropSites.Add( aDropSite );
        }

        /// <summary>
        /// Removes a drop site from the manifest for consideration of where a drag bot can be placed.
        /// </summary>
        /// <param name="aDropSite">The drop site to remove from the manifest.</param>
        public void RemoveDropSite( DropSite aDropSite )
        {
            aDropSite.ControlSystem = null;
            _DropSites.Remove( aDropSite );
        }

    }
}

/*
 * Main window shell that hosts pages in a Krypton navigator, filters keyboard messages, saves
 * per-user input settings and runs a background usage check. AddNamedPage reuses an open page with
 * the same title and control type, or builds a new one in activeView. ProcessKeyPreview routes
 * key-down messages to HandleShortcutKey and can purge queued character messages through
 * RemoveQueuedMessages. StartBackgroundWork2 stops refreshTimer, then runs
 * UpdateConfigInBackground on a worker thread. That worker either increments a counter row in
 * SCONFIG or hands ReleaseAndExit back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using ElleTix.Utils;
using TextInput;


namespace App.Shell
{
	internal partial class MainForm : ElleTix.Sys.No1Form
		, ElleTix.PluginHelper.IMain
	{
		/// <summary>
		/// refreshSource is read as a checkbox when the form loads, refreshTimer is stopped before
		/// the background check, and sessionHolder caches the quick-note window between openings.
		/// </summary>
		object refreshSource; object refreshTimer; internal bool isBusy; object sessionHolder;
		/// <summary>
		/// isAddingPage is true only while AddNamedPage inserts and selects a new page.
		/// </summary>
		bool isShuttingDown; object cachedView; bool isAddingPage; object quickAccess;
		object toolHost; object components; public object dataSource; object menuHost;
		public object menuControl; object fileMenuItem; object helpMenuItem; object historyMenuItem;
		object dashboardMenuItem; object toolsMenuItem; object backupMenuItem; object panelHost;
		public object vietInputCheck; public object languageHost; object gridHost; object tabHost;
		object footerHost; object headerHost; object logoHost; object timerHost;
		object menuStripHost; object contextHost; object buttonHost; object labelHost;
		object optionMenuItem; object windowMenuItem; object printHost; public object activeView;
		object navigatorHost; object sizeHost; object fontHost; object colorHost;
		object imageHost; object iconHost; object cursorHost; object clipHost;
		object dockHost; object anchorHost; object scrollHost; object splitHost;
		object borderHost; object radioHost; object checkHost; internal object connectionHost;
		internal object transactionHost; object commandHost; object readerHost; object backupItem;
		object cacheHost; object queueHost; internal object logHost; object eventHost;
		object stateHost; object busyIndicator; object statusControl;
		/// <summary>
		/// Win32 PeekMessage, used with the remove flag to drop pending messages for this window.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "user32.dll", EntryPoint = "PeekMessage"
				, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
		static extern bool PeekMessage( [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out]
				ref Interop.NativeMessage p0
				, System.Runtime.InteropServices.HandleRef p1, int p2, int p3, int p4 );
		/// <summary>
		/// Native entry point bound to a library loaded from the Data folder; it is resolved on
		/// first call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "Data\\sconfig.dat", EntryPoint = "Logout" )]
		static extern void Logout();
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void CheckAdminOnLoad( object c, System.EventArgs e )
		{
			if( !ElleTix.Db.DbConfig.IsAdmin )
			{
				return;
			}
			// Only admins reach this; a checked refreshSource passes 30, otherwise 0.
			SetAutoRenewEnabled( IsCheckBoxChecked( refreshSource ) ? 30 : 0 );
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void StartBackgroundWork2( object c, System.EventArgs e )
		{
			BackgroundWorker worker;
			// The timer is stopped first so it cannot start the check again while the worker runs.
			SetTimerEnabled( refreshTimer, false );
			worker = new BackgroundWorker();
			AddWorkerDoWorkHandler( worker, new DoWorkEventHandler( UpdateConfigInBackground ) );
			StartBackgroundWorker( worker );
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void UpdateConfigInBackground( object c, DoWorkEventArgs e )
		{
			string key; int count, elapsed; string id;
			// An empty key ends the check with no database work.
			key = (string) ResolveSystemValue( "9999", "K" );
			if( GetStringLength( key ) == 0 )
			{
				return;
			}
			// Each early return leaves SCONFIG untouched: a system count of 3, or an elapsed value
			// of 355 or less.
			if( QuerySystemCount( key, true, false ) == 3 )
			{
				return;
			}
			elapsed = ElleTix.Sys.MiraRix.ReadUsageInfo( key, true, out count );
			if( elapsed <= 355 )
			{
				return;
			}
			// Counts up to 10 are incremented in place, so a stored 4 becomes "5". Any count above
			// 10, such as 11, takes the else branch instead.
			if( count <= 10 )
			{
				try
				{
					// Errors anywhere in this block are swallowed, so a failed connection or query
					// just skips this round.
					ElleTix.Db.Database database = (ElleTix.Db.Database) CopyDatabase(
							ElleTix.Sys.Config.DefaultConnection );
					TryConnectDatabase( database );
					// Single quotes are doubled so the key and id stay inside their SQL string
					// literals.
					id = (string) QueryScalar( database,
							ConcatThreeStrings( "SELECT ID FROM SCONFIG WHERE NAME = '",
							key.Replace( "'", "''" ), "'" ) );
					// The UPDATE runs only when a row named by the key exists; otherwise nothing
					// is written.
					if( GetStringLength( id ) > 0 )
					{
						ExecuteSql( database, ConcatStringArray( new string[] {
								"UPDATE SCONFIG SET TEXTVALUE = '", ( count + 1 ).ToString(),
								"' WHERE ID = '", id.Replace( "'", "''" ), "'" } ) );
					}
					DisconnectDatabase( database );
				}
				catch
				{
				}
			}
			else
			{
				ExecuteSystemAction( key, 2, true );
				// The worker runs off the UI thread, so ReleaseAndExit is marshalled to this form
				// rather than called directly.
				InvokeOnControl( this, new MethodInvoker( ReleaseAndExit ) );
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected override bool ProcessKeyPreview( ref System.Windows.Forms.Message c )
		{
			System.Windows.Forms.KeyEventArgs e;
			// WM_CHAR, WM_SYSCHAR and WM_IME_CHAR go straight to the base class without shortcut
			// handling.
			if( c.Msg == 258 || c.Msg == 262 || c.Msg == 646 )
			{
				return base.ProcessKeyPreview( ref c );
			}
			// Key data is the virtual key from WParam combined with the modifier keys held at this
			// moment.
			e = new KeyEventArgs( (System.Windows.Forms.Keys)( (int) ToInt64Value( c.WParam )
					| (int) GetModifierKeys() ) );
			// Only WM_KEYDOWN and WM_SYSKEYDOWN can fire shortcuts, so a held key repeats them but
			// a key-up does not.
			if( c.Msg == 256 || c.Msg == 260 )
			{
				HandleShortcutKey( e );
			}
			// When a key is suppressed, its character messages are already queued; removing them
			// stops the key from also typing text.
			if( IsKeyPressSuppressed( e ) )
			{
				RemoveQueuedMessages( 258, 258 );
				RemoveQueuedMessages( 262, 262 );
				RemoveQueuedMessages( 646, 646 );
			}
			if( IsKeyHandled( e ) )
			{
				return true;
			}
			return base.ProcessKeyPreview( ref c );
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void RemoveQueuedMessages( int c, int e )
		{
			Interop.NativeMessage g;
			IntPtr i;
			// A disposed form has no usable handle, so nothing is purged.
			if( IsControlDisposed( this ) )
			{
				return;
			}
			g = default( Interop.NativeMessage );
			i = GetControlHandle( this );
			// Flag 1 removes each match, so the loop ends once no message in the range c..e
			// remains for this window.
			while( PeekMessage( ref g, new System.Runtime.InteropServices.HandleRef( this, i ), c, e, 1 ) )
			{
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void HandleShortcutKey( System.Windows.Forms.KeyEventArgs c )
		{
			// Ctrl+G opens quick access from any page.
			if( GetKeyCode( c ) == Keys.G && IsControlKeyDown( c ) )
			{
				InitializeQuickAccess( null, null );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void OnUserComboChanged( object c, System.EventArgs e )
		{
			DbMapping.SUSERRow user;
			// Index 0 disables the record and any other index enables it. The index is also saved
			// on the current user's row.
			if( GetSelectedIndex( c as ComboBox ) != 0 )
			{
				HandleRecord( EnableState.Enabled );
			}
			else
			{
				HandleRecord( EnableState.Disabled );
			}
			user = new DbMapping.SUSERRow( ElleTix.Db.DbConfig.UserID );
			SetInputMode( user, GetSelectedIndex( c as ComboBox ) );
			UpdateRow( user );
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void OnVietInputToggled( object c, System.EventArgs e )
		{
			DbMapping.SUSERRow user;
			// The static flag is set before the session and lock state are updated so they see the
			// new value. The user row stores 30 when checked, 0 when not.
			ElleTix.Sys.MiraRix.VietInputEnable = IsCheckBoxChecked( c as CheckBox );
			SetSessionFlag( ElleTix.Sys.MiraRix.VietInputEnable );
			ApplyLockState( true );
			user = new DbMapping.SUSERRow( ElleTix.Db.DbConfig.UserID );
			SetVietnameseInputFlag( user, IsCheckBoxChecked( c as CheckBox ) ? 30 : 0 );
			UpdateRow( user );
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void RegisterHandler( System.EventHandler c )
		{
			// The lookup must return a List<object>; a null result throws at Add.
			List<object> g = (List<object>) LookupObject( "9999", "1" );
			g.Add( c );
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void ReleaseSessionOnClose( object c, System.EventArgs e )
		{
			try
			{
				// The quick-note window is rebuilt only if it was never created or has been
				// disposed, so reopening keeps one instance.
				if( sessionHolder == null || IsWindowDisposed( sessionHolder ) )
				{
					sessionHolder = new QuickNoteApp.QuickNoteForm();
					SetFormOwner( sessionHolder, this );
				}
				ShowControl( sessionHolder );
				BringControlToFront( sessionHolder );
			}
			catch( Exception exp )
			{
				ReportException( exp );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		void RefreshOnShown( object c, System.EventArgs e )
		{
			// Closes this form whenever the event is raised.
			CloseForm( this );
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public void AddNamedPage( System.Windows.Forms.Control c, string e )
		{
			ComponentFactory.Krypton.Navigator.KryptonPage g;
			// An existing page matches only on equal title and the same control type as its first
			// child.
			foreach( ComponentFactory.Krypton.Navigator.KryptonPage p in ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>) GetNavigatorPages( activeView )) )
			{
				if( AreStringsEqual( GetControlText( p ), e )
						&& GetControlAt( GetControlCollection( p ), 0 ).GetType() == c.GetType() )
				{
					// A matching page in the background is selected; if it is already selected, a
					// message names it instead.
					if( GetSelectedPage( activeView ) != (object) p )
					{
						SetSelectedPage( activeView, p );
					}
					else
					{
						ShowInfoMessage( ConcatThreeStrings(
								"Bạn đang ở trong cửa sổ '", e, "'" ) );
					}
					return;
				}
			}
			SetControlCursor( this, GetWaitCursor() );
			// Scaling is applied only when the font factor differs from 1, before the control is
			// placed.
			if( AreDecimalsDifferent( ElleTix.Sys.MiraRix.FontSizeFactor, 1 ) )
			{
				ApplyFormOptions( c, true, ElleTix.Sys.MiraRix.FontSizeFactor );
			}
			g = new ComponentFactory.Krypton.Navigator.KryptonPage( e );
			isAddingPage = true;
			((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>) GetNavigatorPages( activeView )).Add( g );
			SetSelectedPage( activeView, g );
			// The layout is refreshed before sizing so the new page reports its real client size.
			RefreshLayout( activeView );
			SetControlSize( c, GetClientSize( g ) );
			SetControlDock( c, DockStyle.Fill );
			AddControlToCollection( GetControlCollection( g ), c );
			SelectControl( c );
			isAddingPage = false;
			SetControlCursor( this, GetDefaultCursor() );
		}
	}
}

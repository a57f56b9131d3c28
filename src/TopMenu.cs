/*
 * A toolbar control that turns button clicks into events carrying the current edit state, and
 * moves itself between the browsing, new and edit states. Each click first commits any cell edit
 * in the parent form's nearest DataGridView; for Cansel it drops that edit instead. It then builds
 * an EventArgsTopMenu from EditState and DisplayType and raises the matching event. For Edit, New,
 * Regist and Cansel the state then changes unless a handler set Result to Cancel, and the new
 * state switches which buttons are enabled before EditStatusChanged is raised. DisplayTypeChange
 * chooses which buttons are shown, and the host form can read or override single buttons through
 * the Enabled and Visible properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace ServiceInfoClient
{
    /// <summary>
    /// ボタンクリック時に、イベントを返す。
    /// </summary>
    public partial class TopMenu : UserControl
    {
        /// <summary>
        /// Backing store for EditState. It is not derived from the buttons, so the two only agree
        /// after EditState has been assigned once; until then it holds the enum's default value.
        /// </summary>
        private EditStates editState;

        /// <summary>
        /// Sets no button state of its own: the enabled flags stay as designed until EditState is
        /// first assigned, and visibility stays as designed until DisplayTypeChange is called.
        /// </summary>
        public TopMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示形式。DisplayTypeChange で変更するとボタンの表示も切り替わる。
        /// </summary>
        public DisplayTypes DisplayType { get; set; }

        /// <summary>
        /// 編集状態。設定するとボタンの使用可否が状態にあわせて切り替わる。
        /// </summary>
        public EditStates EditState
        {
            // Every assignment re-applies all eleven flags even when the value is unchanged, and
            // it raises no event. Only a toolbar click that reaches EditStatusChange fires
            // EditStatusChanged, so setting EditState from code is silent.
            set
            {
                // Refference enables browsing (Edit, New, Reflesh, Print, Search, navigation) and
                // disables Regist and Cansel; New and Edit the reverse. Remove is left to the form.
                bool edit = ( value != EditStates.Refference );
                // A disabled ToolStripButton raises no Click, so these flags decide which click
                // handlers below can run. For example, they stop Edit or New from being clicked
                // again while an edit is open.
                this.EnabledNew = !edit;
                this.EnabledEdit = !edit;
                this.EnabledReflesh = !edit;
                this.EnabledPrint = !edit;
                this.EnabledSearch = !edit;
                this.EnabledFirst = !edit;
                this.EnabledPrev = !edit;
                this.EnabledNext = !edit;
                this.EnabledLast = !edit;
                this.EnabledRegist = edit;
                this.EnabledCansel = edit;
                this.editState = value;
            }
            get
            {
                return this.editState;
            }
        }

        /// <summary>
        /// 表示形式にあわせボタン表示状態を変更する。
        /// </summary>
        public void DisplayTypeChange( DisplayTypes type )
        {
            // List is the grid master set: Edit, Regist, Cansel and Reflesh. A type not listed
            // here leaves every button as it was, but it is still stored.
            switch ( type )
            {
                // Every Visible property is written here, the separator included, so the result
                // does not depend on what was shown before. Visibility is separate from the
                // enabled flags, so a later EditState assignment never reshows a button hidden
                // here.
                case DisplayTypes.List:
                    this.VisibleNew = false;
                    this.VisibleEdit = true;
                    this.VisibleRemove = false;
                    this.VisibleRegist = true;
                    this.VisibleCansel = true;
                    this.VisibleReflesh = true;
                    this.VisiblePrint = false;
                    this.VisibleSearch = false;
                    this.VisibleSpearate = false;
                    this.VisibleFirst = false;
                    this.VisiblePrev = false;
                    this.VisibleNext = false;
                    this.VisibleLast = false;
                    break;
            }
            // Stored after the switch and read by NewEventArgs, so every later event reports this
            // type. Assigning DisplayType directly stores the value without touching any button.
            this.DisplayType = type;
        }

        /// <summary>
        /// Each Enabled and Visible property below passes straight through to one designer button
        /// and keeps no field of its own. Its value is whatever EditState, DisplayTypeChange or the
        /// host form wrote last.
        /// </summary>
        public bool EnabledNew
        {
            get
            {
                return this.toolStripButtonNew.Enabled;
            }
            set
            {
                this.toolStripButtonNew.Enabled = value;
            }
        }

        /// <summary>
        /// The Visible getters read ToolStripItem.Visible, which reports false while the toolbar
        /// itself is not displayed. A value just set to true can therefore read back as false
        /// before the control is shown.
        /// </summary>
        public bool VisibleNew
        {
            get
            {
                return this.toolStripButtonNew.Visible;
            }
            set
            {
                this.toolStripButtonNew.Visible = value;
            }
        }

        public bool EnabledEdit
        {
            get
            {
                return this.toolStripButtonEdit.Enabled;
            }
            set
            {
                this.toolStripButtonEdit.Enabled = value;
            }
        }

        public bool VisibleEdit
        {
            get
            {
                return this.toolStripButtonEdit.Visible;
            }
            set
            {
                this.toolStripButtonEdit.Visible = value;
            }
        }

        public bool EnabledRemove
        {
            get
            {
                return this.toolStripButtonRemove.Enabled;
            }
            set
            {
                this.toolStripButtonRemove.Enabled = value;
            }
        }

        public bool VisibleRemove
        {
            get
            {
                return this.toolStripButtonRemove.Visible;
            }
            set
            {
                this.toolStripButtonRemove.Visible = value;
            }
        }

        public bool EnabledRegist
        {
            get
            {
                return this.toolStripButtonRegist.Enabled;
            }
            set
            {
                this.toolStripButtonRegist.Enabled = value;
            }
        }

        public bool VisibleRegist
        {
            get
            {
                return this.toolStripButtonRegist.Visible;
            }
            set
            {
                this.toolStripButtonRegist.Visible = value;
            }
        }

        public bool EnabledCansel
        {
            get
            {
                return this.toolStripButtonCansel.Enabled;
            }
            set
            {
                this.toolStripButtonCansel.Enabled = value;
            }
        }

        public bool VisibleCansel
        {
            get
            {
                return this.toolStripButtonCansel.Visible;
            }
            set
            {
                this.toolStripButtonCansel.Visible = value;
            }
        }

        public bool EnabledReflesh
        {
            get
            {
                return this.toolStripButtonReflesh.Enabled;
            }
            set
            {
                this.toolStripButtonReflesh.Enabled = value;
            }
        }

        public bool VisibleReflesh
        {
            get
            {
                return this.toolStripButtonReflesh.Visible;
            }
            set
            {
                this.toolStripButtonReflesh.Visible = value;
            }
        }

        public bool EnabledPrint
        {
            get
            {
                return this.toolStripButtonPrint.Enabled;
            }
            set
            {
                this.toolStripButtonPrint.Enabled = value;
            }
        }

        public bool VisiblePrint
        {
            get
            {
                return this.toolStripButtonPrint.Visible;
            }
            set
            {
                this.toolStripButtonPrint.Visible = value;
            }
        }

        public bool EnabledSearch
        {
            get
            {
                return this.toolStripButtonSearch.Enabled;
            }
            set
            {
                this.toolStripButtonSearch.Enabled = value;
            }
        }

        public bool VisibleSearch
        {
            get
            {
                return this.toolStripButtonSearch.Visible;
            }
            set
            {
                this.toolStripButtonSearch.Visible = value;
            }
        }

        public bool EnabledFirst
        {
            get
            {
                return this.toolStripButtonFirst.Enabled;
            }
            set
            {
                this.toolStripButtonFirst.Enabled = value;
            }
        }

        public bool VisibleFirst
        {
            get
            {
                return this.toolStripButtonFirst.Visible;
            }
            set
            {
                this.toolStripButtonFirst.Visible = value;
            }
        }

        public bool EnabledPrev
        {
            get
            {
                return this.toolStripButtonPrev.Enabled;
            }
            set
            {
                this.toolStripButtonPrev.Enabled = value;
            }
        }

        public bool VisiblePrev
        {
            get
            {
                return this.toolStripButtonPrev.Visible;
            }
            set
            {
                this.toolStripButtonPrev.Visible = value;
            }
        }

        public bool EnabledNext
        {
            get
            {
                return this.toolStripButtonNext.Enabled;
            }
            set
            {
                this.toolStripButtonNext.Enabled = value;
            }
        }

        public bool VisibleNext
        {
            get
            {
                return this.toolStripButtonNext.Visible;
            }
            set
            {
                this.toolStripButtonNext.Visible = value;
            }
        }

        public bool EnabledLast
        {
            get
            {
                return this.toolStripButtonLast.Enabled;
            }
            set
            {
                this.toolStripButtonLast.Enabled = value;
            }
        }

        public bool VisibleLast
        {
            get
            {
                return this.toolStripButtonLast.Visible;
            }
            set
            {
                this.toolStripButtonLast.Visible = value;
            }
        }

        /// <summary>
        /// Shows or hides the separator item rather than a button; the List case hides it together
        /// with the navigation buttons.
        /// </summary>
        public bool VisibleSpearate
        {
            get
            {
                return this.toolStripSeparatorSpearate.Visible;
            }
            set
            {
                this.toolStripSeparatorSpearate.Visible = value;
            }
        }

        /// <summary>
        /// 編集ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "編集ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickEdit;
        /// <summary>
        /// The delegate is copied to a local before the null test, so a handler removed between the
        /// test and the call cannot make the call throw; every raiser below uses the same pattern.
        /// Being protected virtual, it lets a subclass see a click before any handler does.
        /// </summary>
        protected virtual void onClickEdit( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickEdit = this.ClickEdit;
            if ( clickEdit != null )
                clickEdit( this, e );
        }

        /// <summary>
        /// 削除ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "削除ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickRemove;
        protected virtual void onClickRemove( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickRemove = this.ClickRemove;
            if ( clickRemove != null )
                clickRemove( this, e );
        }

        /// <summary>
        /// 登録ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "登録ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickRegist;
        protected virtual void onClickRegist( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickRegist = this.ClickRegist;
            if ( clickRegist != null )
                clickRegist( this, e );
        }

        /// <summary>
        /// 取消ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "取消ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickCansel;
        protected virtual void onClickCansel( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickCansel = this.ClickCansel;
            if ( clickCansel != null )
                clickCansel( this, e );
        }

        /// <summary>
        /// 再表示ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "再表示ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickReflesh;
        protected virtual void onClickReflesh( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickReflesh = this.ClickReflesh;
            if ( clickReflesh != null )
                clickReflesh( this, e );
        }

        /// <summary>
        /// 印刷ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "印刷ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickPrint;
        protected virtual void onClickPrint( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickPrint = this.ClickPrint;
            if ( clickPrint != null )
                clickPrint( this, e );
        }

        /// <summary>
        /// 新規ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "新規ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickNew;
        protected virtual void onClickNew( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickNew = this.ClickNew;
            if ( clickNew != null )
                clickNew( this, e );
        }

        /// <summary>
        /// 検索ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "検索ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickSearch;
        protected virtual void onClickSearch( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickSearch = this.ClickSearch;
            if ( clickSearch != null )
                clickSearch( this, e );
        }

        /// <summary>
        /// 先頭ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "先頭ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickFirst;
        protected virtual void onClickFirst( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickFirst = this.ClickFirst;
            if ( clickFirst != null )
                clickFirst( this, e );
        }

        /// <summary>
        /// 前へボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "前へボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickPrev;
        protected virtual void onClickPrev( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickPrev = this.ClickPrev;
            if ( clickPrev != null )
                clickPrev( this, e );
        }

        /// <summary>
        /// 次へボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "次へボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickNext;
        protected virtual void onClickNext( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickNext = this.ClickNext;
            if ( clickNext != null )
                clickNext( this, e );
        }

        /// <summary>
        /// 最後ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "最後ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> ClickLast;
        protected virtual void onClickLast( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> clickLast = this.ClickLast;
            if ( clickLast != null )
                clickLast( this, e );
        }

        /// <summary>
        /// 編集状態が変わった時に呼び出されます。
        /// </summary>
        [Browsable( true )]
        [Description( "編集状態が変わった時に呼び出されます" )]
        public event EventHandler<EventArgsTopMenu> EditStatusChanged;
        /// <summary>
        /// Raised only from EditStatusChange, after EditState already holds the new value, so
        /// handlers see the buttons already enabled or disabled for the new state.
        /// </summary>
        protected virtual void onEditStatusChanged( EventArgsTopMenu e )
        {
            EventHandler<EventArgsTopMenu> editStatusChanged = this.EditStatusChanged;
            if ( editStatusChanged != null )
                editStatusChanged( this, e );
        }

        /// <summary>
        /// Each click hands the current state with Result = OK; a handler vetoes by setting Cancel.
        /// </summary>
        private EventArgsTopMenu NewEventArgs( EditStates status )
        {
            // Example: in New the args carry New, a flag of true (every state except Refference
            // gives true), Result OK and the current DisplayType. A fresh object is built for each
            // call, so a Result one click's handlers change never carries into the next click.
            return new EventArgsTopMenu( status, status != EditStates.Refference, DialogResult.OK ) { DisplayType = this.DisplayType };
        }

        /// <summary>
        /// The state moves only after the handlers have returned without a veto, so they still
        /// read the state the click was made in.
        /// </summary>
        private void EditStatusChange( EventArgsTopMenu e, EditStates status )
        {
            // A veto leaves EditState, the buttons and EditStatusChanged untouched. Any Result
            // other than Cancel, not only OK, lets the change go ahead.
            if ( e.Result == DialogResult.Cancel )
                return;
            // Assigning through the property rather than the field is what re-enables or disables
            // the buttons for the new state.
            this.EditState = status;
            // These args are built after the change, so EditStatusChanged reports the new state
            // while the click event before it reported the old one.
            this.onEditStatusChanged( this.NewEventArgs( status ) );
        }

        /// <summary>
        /// Ends the parent form's current grid edit, as Enter would (or drops it, as Esc would, where cancel), before a click
        /// acts on the cells: the ToolStrip takes no focus, so the grid would not end it itself. False where the cell refuses the value.
        /// </summary>
        private bool EndParentEdit( bool cancel = false )
        {
            // With no parent form or no active control, control stays null and the method reports
            // success without touching any grid.
            Control control = this.ParentForm == null ? null : this.ParentForm.ActiveControl;
            // The active control is often the grid's editing control, which sits inside the grid,
            // so the loop climbs Parent links to the nearest DataGridView. It looks only upward,
            // never into child controls.
            while ( control != null && !( control is DataGridView ) )
                control = control.Parent;
            // CancelEdit discards the typed value. EndEdit below is still called, so the cell
            // leaves edit mode holding its restored value.
            if ( cancel && control != null )
                ( (DataGridView)control ).CancelEdit();
            // EndEdit returns false when the commit fails, for example when a validating handler
            // on the grid rejects the value; every click handler then abandons the click without
            // raising anything.
            return control == null || ( (DataGridView)control ).EndEdit();
        }

        /// <summary>
        /// The order matters here. The grid edit is committed first, then ClickEdit handlers see
        /// the old state and may veto, and only after that does the state become Edit.
        /// </summary>
        private void toolStripButtonEdit_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            EventArgsTopMenu args = this.NewEventArgs( this.EditState );
            this.onClickEdit( args );
            // Example: from Refference with no veto, EditState becomes Edit, Regist and Cansel
            // become usable, the browsing buttons are disabled, and EditStatusChanged fires with
            // Edit. If a handler sets Result to Cancel, the toolbar stays in Refference.
            this.EditStatusChange( args, EditStates.Edit );
        }

        /// <summary>
        /// Regist commits the cell edit rather than dropping it, so ClickRegist handlers see the
        /// value just typed. A veto leaves the toolbar in New or Edit with Regist and Cansel still
        /// enabled.
        /// </summary>
        private void toolStripButtonRegist_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            // The args take a snapshot of EditState before the handlers run. If a handler assigns
            // EditState itself, this click still reports the old state, and EditStatusChange then
            // overwrites that assignment with Refference unless the click was vetoed.
            EventArgsTopMenu args = this.NewEventArgs( this.EditState );
            this.onClickRegist( args );
            this.EditStatusChange( args, EditStates.Refference );
        }

        /// <summary>
        /// Passes true so the cell being typed in is discarded, not committed, before ClickCansel
        /// handlers run. The result is still checked, and with no veto the state returns to
        /// Refference.
        /// </summary>
        private void toolStripButtonCansel_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit( true ) )
                return;
            EventArgsTopMenu args = this.NewEventArgs( this.EditState );
            this.onClickCansel( args );
            this.EditStatusChange( args, EditStates.Refference );
        }

        /// <summary>
        /// Remove only raises its event, as do Reflesh, Print, Search and the four navigation
        /// buttons below. Result is never read, and EditState stays as it was.
        /// </summary>
        private void toolStripButtonRemove_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickRemove( this.NewEventArgs( this.EditState ) );
        }

        private void toolStripButtonReflesh_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickReflesh( this.NewEventArgs( this.EditState ) );
        }

        private void toolStripButtonPrint_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickPrint( this.NewEventArgs( this.EditState ) );
        }

        /// <summary>
        /// New goes through the same veto path as Edit. From Refference it ends in New, and every
        /// event after that carries a flag of true until Regist or Cansel returns to Refference.
        /// </summary>
        private void toolStripButtonNew_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            EventArgsTopMenu args = this.NewEventArgs( this.EditState );
            this.onClickNew( args );
            this.EditStatusChange( args, EditStates.New );
        }

        /// <summary>
        /// EditState disables Search outside Refference, so this handler runs while browsing unless
        /// the host form re-enables the button. Like the others, it commits any grid edit first.
        /// </summary>
        private void toolStripButtonSearch_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickSearch( this.NewEventArgs( this.EditState ) );
        }

        /// <summary>
        /// The four navigation handlers share one shape: commit the grid edit and, if the cell
        /// accepts it, raise the matching event with the current state. The control moves no record
        /// itself.
        /// </summary>
        private void toolStripButtonFirst_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickFirst( this.NewEventArgs( this.EditState ) );
        }

        private void toolStripButtonPrev_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickPrev( this.NewEventArgs( this.EditState ) );
        }

        private void toolStripButtonNext_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickNext( this.NewEventArgs( this.EditState ) );
        }

        private void toolStripButtonLast_Click( object sender, EventArgs e )
        {
            if ( !this.EndParentEdit() )
                return;
            this.onClickLast( this.NewEventArgs( this.EditState ) );
        }
    }
}

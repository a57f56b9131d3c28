using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace ServiceInfoClient
{
    /// <summary>
    /// ボタンクリック時に、イベントを返す。
    /// </summary>
    public partial class BottomMenu : UserControl
    {
        /// <summary>
        /// Backing value for MenuMode only; it records the last mode assigned and is not re-read
        /// from the buttons, so later Visible* changes can make it disagree with what is shown.
        /// </summary>
        private BottomMenuMode.MenuMode menuMode;

        public BottomMenu()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the MenuMode setter writes to button fields
            // that are null until the designer code creates them; the control therefore starts in
            // Master layout.
            this.MenuMode = BottomMenuMode.MenuMode.Master;
        }

        public BottomMenuMode.MenuMode MenuMode
        {
            set
            {
                // Only Master and Spec change visibility; any other value leaves the buttons as
                // they were but is still stored below. Neither case touches the three copy buttons
                // or the separator after Spec, so those keep their designer state unless the host
                // changes them.
                switch ( value )
                {
                    case BottomMenuMode.MenuMode.Master:
                        // Master layout shows only insert and delete among the mode-controlled
                        // items, hiding detail, the move separator and both move buttons.
                        this.VisibleInsert = true;
                        this.VisibleDelete = true;
                        this.VisibleSpec = false;
                        this.VisibleSepareteMove = false;
                        this.VisibleMoveUp = false;
                        this.VisibleMoveDown = false;
                        break;
                    case BottomMenuMode.MenuMode.Spec:
                        // Spec layout shows every mode-controlled item, including the move group
                        // and its separator.
                        this.VisibleInsert = true;
                        this.VisibleDelete = true;
                        this.VisibleSpec = true;
                        this.VisibleSepareteMove = true;
                        this.VisibleMoveUp = true;
                        this.VisibleMoveDown = true;
                        break;
                }

                // Stored after the switch, so the getter returns the assigned value even when no
                // case matched.
                this.menuMode = value;

            }
            get
            {
                return this.menuMode;
            }
        }

        /// <summary>
        /// Pass-through to the button with no state of its own; EditStatesChange writes the same
        /// Enabled flag, so a value set here lasts only until the next EditStatesChange call.
        /// </summary>
        public bool EnabledInsert
        {
            get
            {
                return this.toolStripButtonInsert.Enabled;
            }
            set
            {
                this.toolStripButtonInsert.Enabled = value;
            }
        }

        /// <summary>
        /// Reads the ToolStripItem's Visible, which reports whether the item is actually displayed,
        /// so it can read false while the control itself is hidden even after true was set.
        /// </summary>
        public bool VisibleInsert
        {
            get
            {
                return this.toolStripButtonInsert.Visible;
            }
            set
            {
                this.toolStripButtonInsert.Visible = value;
            }
        }

        public bool EnabledDelete
        {
            get
            {
                return this.toolStripButtonDelete.Enabled;
            }
            set
            {
                this.toolStripButtonDelete.Enabled = value;
            }
        }

        public bool VisibleDelete
        {
            get
            {
                return this.toolStripButtonDelete.Visible;
            }
            set
            {
                this.toolStripButtonDelete.Visible = value;
            }
        }

        /// <summary>
        /// EditStatesChange enables the detail button only in the Refference state and disables it
        /// in New and Edit, the opposite of insert and delete.
        /// </summary>
        public bool EnabledSpec
        {
            get
            {
                return this.toolStripButtonSpec.Enabled;
            }
            set
            {
                this.toolStripButtonSpec.Enabled = value;
            }
        }

        public bool VisibleSpec
        {
            get
            {
                return this.toolStripButtonSpec.Visible;
            }
            set
            {
                this.toolStripButtonSpec.Visible = value;
            }
        }
        /// <summary>
        /// The copy buttons are not touched by MenuMode or EditStatesChange; these properties are
        /// the only way to change their state after construction.
        /// </summary>
        public bool EnabledCopyAll
        {
            get
            {
                return this.toolStripButtonCopyAll.Enabled;
            }
            set
            {
                this.toolStripButtonCopyAll.Enabled = value;
            }
        }
        public bool VisibleCopyAll
        {
            get
            {
                return this.toolStripButtonCopyAll.Visible;
            }
            set
            {
                this.toolStripButtonCopyAll.Visible = value;
            }
        }
        public bool EnabledCopyColumn
        {
            get
            {
                return this.toolStripButtonCopyColumn.Enabled;
            }
            set
            {
                this.toolStripButtonCopyColumn.Enabled = value;
            }
        }
        public bool VisibleCopyColumn
        {
            get
            {
                return this.toolStripButtonCopyColumn.Visible;
            }
            set
            {
                this.toolStripButtonCopyColumn.Visible = value;
            }
        }
        public bool EnabledCopyRow
        {
            get
            {
                return this.toolStripButtonCopyRow.Enabled;
            }
            set
            {
                this.toolStripButtonCopyRow.Enabled = value;
            }
        }
        public bool VisibleCopyRow
        {
            get
            {
                return this.toolStripButtonCopyRow.Visible;
            }
            set
            {
                this.toolStripButtonCopyRow.Visible = value;
            }
        }

        /// <summary>
        /// Controls only the separator in front of the move buttons; the separator after the detail
        /// button has no property and is always visible.
        /// </summary>
        public bool VisibleSepareteMove
        {
            get
            {
                return this.toolStripSeparatorMove.Visible;
            }
            set
            {
                this.toolStripSeparatorMove.Visible = value;
            }
        }

        /// <summary>
        /// Enabled and Visible are independent, so EditStatesChange still enables the move buttons
        /// while Master mode keeps them hidden.
        /// </summary>
        public bool EnabledMoveUp
        {
            get
            {
                return this.toolStripButtonMoveUp.Enabled;
            }
            set
            {
                this.toolStripButtonMoveUp.Enabled = value;
            }
        }

        public bool VisibleMoveUp
        {
            get
            {
                return this.toolStripButtonMoveUp.Visible;
            }
            set
            {
                this.toolStripButtonMoveUp.Visible = value;
            }
        }

        public bool EnabledMoveDown
        {
            get
            {
                return this.toolStripButtonMoveDown.Enabled;
            }
            set
            {
                this.toolStripButtonMoveDown.Enabled = value;
            }
        }

        public bool VisibleMoveDown
        {
            get
            {
                return this.toolStripButtonMoveDown.Visible;
            }
            set
            {
                this.toolStripButtonMoveDown.Visible = value;
            }
        }



        /// <summary>
        /// 挿入ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "挿入ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickInsert;
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot leave a null invocation; being protected virtual, a subclass
        /// can override it to act before or instead of the event.
        /// </summary>
        protected virtual void onClickInsert( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickInsert = this.ClickInsert;
            if ( clickInsert != null )
                clickInsert( this, e );
        }
        /// <summary>
        /// Wired to Click in InitializeComponent; it drops the ToolStrip's EventArgs and sends a
        /// new EventArgsBottomMenu, so subscribers see this control, not the button, as sender.
        /// </summary>
        private void toolStripButtonInsert_Click( object sender, EventArgs e )
        {
            this.onClickInsert( new EventArgsBottomMenu() );
        }
        /// <summary>
        /// 削除ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "削除ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickDelete;
        /// <summary>
        /// Same copy-then-invoke pattern as onClickInsert; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected virtual void onClickDelete( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickDelete = this.ClickDelete;
            if ( clickDelete != null )
                clickDelete( this, e );
        }

        /// <summary>
        /// Raised for every click the ToolStrip delivers; this control does not check EditStates
        /// itself.
        /// </summary>
        private void toolStripButtonDelete_Click( object sender, EventArgs e )
        {
            this.onClickDelete( new EventArgsBottomMenu() );
        }
        /// <summary>
        /// 明細ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "明細ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickSpec;
        /// <summary>
        /// Raiser for the detail event, following the same local-copy pattern.
        /// </summary>
        protected virtual void onClickSpec( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickSpec = this.ClickSpec;
            if ( clickSpec != null )
                clickSpec( this, e );
        }

        /// <summary>
        /// Reachable only while the detail button is visible, which happens in Spec mode.
        /// </summary>
        private void toolStripButtonSpec_Click( object sender, EventArgs e )
        {
            this.onClickSpec( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// 全コピーボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "全コピーボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickCopyAll;
        /// <summary>
        /// Raiser for the copy-all event; subscribers decide what is copied.
        /// </summary>
        protected virtual void onClickCopyAll( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickCopyAll = this.ClickCopyAll;
            if ( clickCopyAll != null )
                clickCopyAll( this, e );
        }

        private void toolStripButtonCopyAll_Click( object sender, EventArgs e )
        {
            this.onClickCopyAll( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// 列コピーボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "列コピーボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickCopyColumn;
        /// <summary>
        /// Raiser for the copy-column event, with the same null-safe invocation.
        /// </summary>
        protected virtual void onClickCopyColumn( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickCopyColumn = this.ClickCopyColumn;
            if ( clickCopyColumn != null )
                clickCopyColumn( this, e );
        }


        private void toolStripButtonCopyColumn_Click( object sender, EventArgs e )
        {
            this.onClickCopyColumn( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// 行コピーボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "行コピーボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickCopyRow;

        /// <summary>
        /// Raiser for the copy-row event, with the same null-safe invocation.
        /// </summary>
        protected virtual void onClickCopyRow( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickCopyRow = this.ClickCopyRow;
            if ( clickCopyRow != null )
                clickCopyRow( this, e );
        }
        private void toolStripButtonCopyRow_Click( object sender, EventArgs e )
        {
            this.onClickCopyRow( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// 上移動ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "上移動ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickMoveUp;

        /// <summary>
        /// Raiser for the move-up event; no bounds check on rows is made here.
        /// </summary>
        protected virtual void onClickMoveUp( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickMoveUp = this.ClickMoveUp;
            if ( clickMoveUp != null )
                clickMoveUp( this, e );
        }
        private void toolStripButtonMoveUp_Click( object sender, EventArgs e )
        {
            this.onClickMoveUp( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// 下移動ボタンのイベントハンドラです。
        /// </summary>
        [Browsable( true )]
        [Description( "下移動ボタンをクリックした時に呼び出されます" )]
        public event EventHandler<EventArgsBottomMenu> ClickMoveDown;
        /// <summary>
        /// Raiser for the move-down event; the host must handle the last-row case.
        /// </summary>
        protected virtual void onClickMoveDown( EventArgsBottomMenu e )
        {
            EventHandler<EventArgsBottomMenu> clickMoveDown = this.ClickMoveDown;
            if ( clickMoveDown != null )
                clickMoveDown( this, e );
        }
        private void toolStripButtonMoveDown_Click( object sender, EventArgs e )
        {
            this.onClickMoveDown( new EventArgsBottomMenu() );
        }

        /// <summary>
        /// フォーム編集状態にあわせボタン編集状態を変更する。
        /// </summary>
        /// <param name="status"></param>
        public void EditStatesChange( EditStates status )
        {
            // Refference leaves only the detail button enabled; New and Edit set identical flags.
            // Copy buttons are not changed here, and an unlisted state leaves every button as it
            // was.
            switch ( status )
            {
                case EditStates.Refference:
                    this.toolStripButtonInsert.Enabled = false;
                    this.toolStripButtonDelete.Enabled = false;
                    this.toolStripButtonSpec.Enabled = true;

                    this.toolStripButtonMoveUp.Enabled = false;
                    this.toolStripButtonMoveDown.Enabled = false;
                    break;
                case EditStates.New:
                    this.toolStripButtonInsert.Enabled = true;
                    this.toolStripButtonDelete.Enabled = true;
                    this.toolStripButtonSpec.Enabled = false;

                    this.toolStripButtonMoveUp.Enabled = true;
                    this.toolStripButtonMoveDown.Enabled = true;
                    break;
                case EditStates.Edit:
                    this.toolStripButtonInsert.Enabled = true;
                    this.toolStripButtonDelete.Enabled = true;
                    this.toolStripButtonSpec.Enabled = false;

                    this.toolStripButtonMoveUp.Enabled = true;
                    this.toolStripButtonMoveDown.Enabled = true;
                    break;
            }
        }
    }
}

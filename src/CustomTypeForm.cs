/*
 * A dialog for choosing sets of file-name patterns. On the left is a checkbox tree of preset
 * groups plus a custom group, and on the right is a two-column grid that shows and edits the
 * patterns of the selected group. The pattern lists live in static fields on Variables, and the
 * grid is a view onto one of them at a time. TypeTreeViewBeforeSelect writes the grid back before
 * the selection moves, and typeTreeView_AfterSelect reloads it after. On OK, the checked groups'
 * lists are joined into Variables.customFormats, and custom patterns are also copied to
 * FrontForm.storeCustomTyped, which the load handler reads back once
 * FrontForm.CustomTypeOpenedOnce is "opened".
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DupliFinder
{
	/// <summary>
	/// This class is used to set some combination of file extensions which are configured along with the application for preset selection and also allows user to select his/her own extensions and create a new custom type.
	/// </summary>
	public class CustomTypeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Data source of the grid: column 0 is a display label built from the pattern, and column
		/// 1 is the pattern itself, the only column ever read back; "*.jpg" shows as "JPG File".
		/// </summary>
		private System.Data.DataTable        typeTable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel   panel1;
		private System.Windows.Forms.TreeView typeTreeView;
		private System.Windows.Forms.DataGridView fileTypeDataView;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button plusBtn;
		private System.Windows.Forms.Button minusBtn;
		
		public CustomTypeForm()
		{
			InitializeComponent();
			
			// The table is created here but bound to the grid only in the load handler.
			typeTable=new DataTable();
			typeTable.Columns.Add("Filter Name",typeof(string));
			typeTable.Columns.Add("Filter Type",typeof(string));
		}
		
		private void CustomTypeForm_Load(object sender, System.EventArgs e)
		{
			this.BackColor=Variables.CommonColor;
			// Cleared on every load; the second branch below refills it from
			// FrontForm.storeCustomTyped.
			Variables.customFormats.Clear();
			// The "opened" flag is set only by OkBtnClick after a confirm that yields at least one
			// format. Before that, the tree is built here and the custom list starts empty.
			if(!FrontForm.CustomTypeOpenedOnce.Equals("opened")){
				FrontForm.storeCustomTyped=new ArrayList();
				// A showing after CANCEL starts again from an empty tree and table, so the tree is
				// never built twice.
				typeTreeView.Nodes.Clear();
				typeTable.Rows.Clear();
				// The node Name keys (first argument) are what TypeTreeViewBeforeSelect and
				// GetSelectedFormats compare, while the display text (second) is what
				// setFormatsinGrid compares, so "Videos" and "Videos and Movies" must be changed
				// together.
				TreeNode root=typeTreeView.Nodes.Add("root_Node","ScanTypes");
				root.Nodes.Add("Archives","Archives");
				root.Nodes.Add("Photos","Photos");
				root.Nodes.Add("Musics","Musics");
				root.Nodes.Add("Videos","Videos and Movies");
				root.Nodes.Add("DataFiles","Data Files");
				root.Nodes.Add("TempFiles","Temp Files");
				root.Nodes.Add("ProgramFiles","Program Files");
				TreeNode customFiles=root.Nodes.Add("CustomFiles","Custom File Types");
				// Selected from code, so typeTreeView_AfterSelect sees TreeViewAction.Unknown and
				// does not fill the grid.
				typeTreeView.SelectedNode=customFiles;
				root.Expand();
				
				foreach(string sTemp in Variables.customFormats)
					typeTable.Rows.Add(new object[]{sTemp.Replace("*.","").ToUpper()+" File",sTemp});
				
				// The grid has AllowUserToAddRows off, so this blank row is where a first custom
				// pattern can be typed.
				typeTable.Rows.Add(new object[]{"",""});
				fileTypeDataView.DataSource=typeTable;
				
			}else{
				typeTreeView.ExpandAll();
				foreach(string storeCustomTyped in FrontForm.storeCustomTyped){
					typeTable.Rows.Add(new object[]{storeCustomTyped.Replace("*.","").ToUpper()+" File",storeCustomTyped});
					Variables.customFormats.Add(storeCustomTyped);
				}
				// Emptied after its patterns are moved into customFormats, so the next
				// GetSelectedFormats call fills it only with patterns from this showing.
				FrontForm.storeCustomTyped.Clear();
				
				typeTable.Rows.Clear();
				fileTypeDataView.DataSource=typeTable;
				// Restores the grid to the first checked group in tree order, or leaves it empty
				// if none is checked. The table was cleared just above, so the BeforeSelect
				// handler sees no rows and saves nothing over that group's list.
				foreach(TreeNode node in typeTreeView.Nodes[0].Nodes){
					if(node.Checked){
						typeTreeView.SelectedNode=node;
						setFormatsinGrid(node.Text);
						break;
					}
				}
			}
		}
		
		private void typeTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Selections made in code arrive as Unknown and are skipped; those callers fill the
			// grid themselves. The clear is needed because setFormatsinGrid appends.
			if(e.Action!=TreeViewAction.Unknown){
				typeTable.Rows.Clear();
				setFormatsinGrid(e.Node.Text);
			}
		}
		
		/// <summary>
		/// Appends one row per pattern of the group whose display Text matches; text matching no
		/// group, such as the root "ScanTypes", adds nothing. The label strips every "*." and
		/// upper-cases the rest, so "*.tar.gz" becomes "TAR.GZ File".
		/// </summary>
		public void setFormatsinGrid(string nodeName)
		{
			//Photo
			if(nodeName=="Photos"){		
				foreach(string st in Variables.imageFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Music
			if(nodeName=="Musics"){
				foreach(string st in Variables.musicFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Video
			if(nodeName=="Videos and Movies"){
				foreach(string st in Variables.videoFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Archive
			if(nodeName=="Archives"){
				foreach(string st in Variables.archiveFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Data
			if(nodeName=="Data Files"){
				foreach(string st in Variables.dataFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Tmp
			if(nodeName=="Temp Files"){			
				foreach(string st in Variables.tmpFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Program
			if(nodeName=="Program Files"){			
				foreach(string st in Variables.programFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
			}
			
			//Custom
			if(nodeName=="Custom File Types"){
				// This branch clears the table itself and ends with a blank row for typing, so it
				// gives the same grid whether or not the caller cleared first.
				typeTable.Rows.Clear();
				foreach(string st in Variables.customFormats){
					typeTable.Rows.Add(new object[]{st.Replace("*.","").ToUpper()+" File",st});
				}
				typeTable.Rows.Add(new object[]{"",""});
			}
			
		}
		
		void CancelBtnClick(object sender, System.EventArgs e)
		{
			Close();
		}
		
		void PlusBtnClick(object sender, System.EventArgs e)
		{
			// With AllowUserToAddRows off, this is how rows are added; a row left blank is skipped
			// when the grid is saved.
			typeTable.Rows.Add(new object[]{"",""});
		}
		
		void MinusBtnClick(object sender, System.EventArgs e)
		{
			// Deletes the bound DataRow rather than the grid row, and the binding then drops the
			// row from the grid.
			foreach(DataGridViewRow drow in fileTypeDataView.SelectedRows){
                ((DataRowView)drow.DataBoundItem).Row.Delete();
			}
		}
		
		void OkBtnClick(object sender, System.EventArgs e)
		{
			// GetSelectedFormats moves the selection to the root when anything is checked, which
			// raises BeforeSelect and saves pending grid edits into the shown group's list before
			// the lists are read.
			ArrayList formats=new ArrayList(GetSelectedFormats());
			// An empty selection keeps the dialog open and the custom list as it was. A non-empty
			// one becomes the choice and hides the dialog rather than closing it.
			if(formats.Count>0){
				Variables.customFormats.Clear();
				// The custom list now holds the whole combined selection, preset patterns
				// included; the Clear above empties the old list object first.
				Variables.customFormats=formats;
				FrontForm.CustomTypeOpenedOnce="opened";
				this.DialogResult=DialogResult.OK;
			}else{
				MessageBox.Show("No custom type format is set.","Error Info !",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Raised for edits in either column, but only column 1 is read. The assignment below
		/// raises this event again, so the nested call tests "*.jpg" for duplicates while this call
		/// continues testing "jpg".
		/// </summary>
		void FileTypeDataViewCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			//Add *. to an entry if "." is not there.
			string str=fileTypeDataView.Rows[e.RowIndex].Cells[1].Value.ToString();
			// A bare extension gets the wildcard prefix, so "jpg" becomes "*.jpg". Anything
			// containing a dot, and an empty pattern, is kept as typed. The duplicate test below
			// still compares the value as typed.
			if(str!="" && !str.Contains(".")){
				fileTypeDataView.Rows[e.RowIndex].Cells[1].Value="*."+str;
			}
			//if duplicate format is mentioned show an Information.
			int duplicate=0;
		    foreach(DataGridViewRow type in fileTypeDataView.Rows){
        		// Only column 1, the pattern, is compared. The edited row itself is skipped, and an
        		// empty pattern is no duplicate.
        		if(e.RowIndex!=type.Index && str!="" && type.Cells[1].Value.ToString()==str){
        			duplicate=1;
        		}
        	}
            // The duplicate's pattern is blanked, which saving skips; its label in column 0 keeps
            // its text. Setting "" re-enters this handler, which does nothing for an empty value.
            if(duplicate==1){
            	MessageBox.Show(this,"File Format already exists!","Information!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        		fileTypeDataView.Rows[e.RowIndex].Cells[1].Value="";
			}
		}
		
		/// <summary>
		/// Depth-first over every descendant. Each Checked assignment raises AfterCheck with
		/// TreeViewAction.Unknown, which TypeTreeViewAfterCheck ignores, so the walk is not
		/// repeated through the event.
		/// </summary>
		private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked) 
		{
    		foreach (TreeNode node in treeNode.Nodes){
        		node.Checked = nodeChecked;
        		if(node.Nodes.Count>0)
            		this.CheckAllChildNodes(node, nodeChecked);
    		}
		}

		void TypeTreeViewAfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only user clicks are handled; the Checked assignments this handler makes come back
			// as Unknown and stop here.
			if(e.Action!=TreeViewAction.Unknown){
				//Selecting child nodes.
				if((e.Node.Nodes.Count>0)){
    				this.CheckAllChildNodes(e.Node, e.Node.Checked);
    			}
				//if it is unchecked (if child unchecked then parents should uncheck)
    			if((e.Action!=TreeViewAction.Unknown) && (e.Node.Nodes.Count>=0)){
    				// Unchecking any node unchecks every ancestor up to the root, so unchecking
    				// "Photos" also unchecks "ScanTypes".
    				if(e.Node.Checked==false && e.Node.Parent!=null){
    					e.Node.Parent.Checked=false;
						TreeNode node=null;
    				    if(e.Node.Parent.Parent!=null){
    				    	node=e.Node.Parent.Parent;
    				    	node.Checked=false;
    				    	while(true){
    				    		if(node.Parent==null)
    				    			break;
    				    		node=node.Parent;
    				    		node.Checked=false;
    				    	}
    				    }
    				}
    				//if it is checked(if child is checked parent should be checked)
    				if((e.Node.Checked) && (e.Node.Parent!=null) && (e.Node.Parent.Checked==false)){
    					// The parent is checked only when every child, this node included: with
    					// seven of eight groups checked, checking the eighth checks the root.
    					int uncheckedChild=0;
    					foreach(TreeNode siblingNode in e.Node.Parent.Nodes){
    						if(siblingNode.Checked==false){
    							uncheckedChild=1;
    							break;
    						}
    					}
    					if(uncheckedChild==0){
    						e.Node.Parent.Checked=true;
    					}
    					TreeNode node=null;
    				    if(e.Node.Parent.Parent!=null){
    				    	node=e.Node.Parent.Parent;
    				    }
    				    // Climbs from the grandparent, checking each ancestor whose children are
    				    // all checked, and keeps climbing even past a level that stays unchecked.
    				    // For the groups under the root the grandparent is null, so the loop ends
    				    // at once.
    				    while(true){
    				    	if(node==null){
    				    		break;
    				    	}
    				    	uncheckedChild=0;
    				    	foreach(TreeNode tempNode in node.Nodes){
        						if(tempNode.Checked==false){
        							uncheckedChild=1;
        							break;
        						}
        					}
    				    	if(uncheckedChild==0){
    							node.Checked=true;
    						}
    				    	if(node.Parent==null)
    				    		break;
    				    	node=node.Parent;
    				    }
    				}
    			}
			}
		}

		/// <summary>
		/// Runs while SelectedNode is still the group the grid shows and copies column 1 back into
		/// that group's list, matched by node Name. An empty grid leaves the list as it was, and
		/// the root matches no branch.
		/// </summary>
		void TypeTreeViewBeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			//tree.SelectedNode.Text=="Archives" It gives the name (Text) of the tree View not the Name property of it.
			//tree.SelectedNode.Name=="Archives" gives the Name property of the Tree View
			if(typeTreeView.SelectedNode!=null && fileTypeDataView.RowCount!=0){
				// A preset list is rewritten from the grid, edits included. Blank patterns are not
				// copied, and the array is cut to the patterns that are.
				if((typeTreeView.SelectedNode.Name.Equals("Archives"))){
					// Sized to the row count, then cut to the non-blank patterns; five rows with
					// two blank give an array of three in grid order.
					Variables.archiveFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.archiveFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.archiveFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("Photos"))){
					Variables.imageFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.imageFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.imageFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("Musics"))){
					Variables.musicFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.musicFormats[count++]=drow.Cells[1].Value.ToString();
					}				
					Array.Resize(ref Variables.musicFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("Videos"))){
					Variables.videoFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.videoFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.videoFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("DataFiles"))){
					Variables.dataFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.dataFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.dataFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("ProgramFiles"))){
					Variables.programFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.programFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.programFormats,count);
				}else if((typeTreeView.SelectedNode.Name.Equals("TempFiles"))){
					Variables.tmpFormats=new String[fileTypeDataView.RowCount];
					int count=0;
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.tmpFormats[count++]=drow.Cells[1].Value.ToString();
					}
					Array.Resize(ref Variables.tmpFormats,count);
				}else if(typeTreeView.SelectedNode.Name.Equals("CustomFiles")){
					// Replaced by a new ArrayList holding the non-blank patterns in grid order.
					Variables.customFormats=new ArrayList();
					foreach(DataGridViewRow drow in fileTypeDataView.Rows){
						if(drow.Cells[1].Value.ToString()!="")
							Variables.customFormats.Add(drow.Cells[1].Value.ToString());
					}	
				}
			}
		}
		
		/// <summary>
		/// With the root checked, returns all eight lists in the fixed order archive, image, music,
		/// video, data, temp, program, custom; otherwise only the checked groups, in tree order.
		/// Patterns found in more than one list appear more than once.
		/// </summary>
		public ArrayList GetSelectedFormats()
		{
			ArrayList selectFormats=new ArrayList();
			if(typeTreeView.Nodes[0].Checked){
				typeTreeView.SelectedNode=typeTreeView.Nodes[0];
				foreach(string Format in Variables.archiveFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.imageFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.musicFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.videoFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.dataFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.tmpFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.programFormats)
					selectFormats.Add(Format);
				foreach(string Format in Variables.customFormats){
					selectFormats.Add(Format);
					// Custom patterns are appended to FrontForm.storeCustomTyped, which is not
					// cleared here, for the load handler to restore on a later showing.
					FrontForm.storeCustomTyped.Add(Format);
				}
			}else{
				// Reached when the root is unchecked; each checked group contributes its list
				// once.
				for(int i=0 ; i< typeTreeView.Nodes[0].Nodes.Count; i++){
					if(typeTreeView.Nodes[0].Nodes[i].Checked.Equals(true)){
						typeTreeView.SelectedNode=typeTreeView.Nodes[0];
						if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("Archives")){
							foreach(string Format in Variables.archiveFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("Photos")){
							foreach(string Format in Variables.imageFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("Musics")){
							foreach(string Format in Variables.musicFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("Videos")){
							foreach(string Format in Variables.videoFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("DataFiles")){
							foreach(string Format in Variables.dataFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("TempFiles")){
							foreach(string Format in Variables.tmpFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("ProgramFiles")){
							foreach(string Format in Variables.programFormats)
								selectFormats.Add(Format);
						}else if(typeTreeView.Nodes[0].Nodes[i].Name.Equals("CustomFiles")){
							foreach(string Format in Variables.customFormats){
								FrontForm.storeCustomTyped.Add(Format);
								selectFormats.Add(Format);
							}
						}
					}
				}
			}
			return selectFormats;
		}		

		/**
		* Clean up any resources being used.
		*/
		protected override void Dispose( bool disposing )
		{
			// The container of components is disposed only on an explicit dispose, before the base
			// form releases its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTypeForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.typeTreeView = new System.Windows.Forms.TreeView();
			this.fileTypeDataView = new System.Windows.Forms.DataGridView();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.plusBtn = new System.Windows.Forms.Button();
			this.minusBtn = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileTypeDataView)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.typeTreeView);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(137, 285);
			this.panel1.TabIndex = 0;
			// 
			// typeTreeView
			// 
			this.typeTreeView.CheckBoxes = true;
			this.typeTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.typeTreeView.HideSelection = false;
			this.typeTreeView.Location = new System.Drawing.Point(0, 0);
			this.typeTreeView.Name = "typeTreeView";
			this.typeTreeView.ShowPlusMinus = false;
			this.typeTreeView.ShowRootLines = false;
			this.typeTreeView.Size = new System.Drawing.Size(137, 285);
			this.typeTreeView.TabIndex = 0;
			this.typeTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TypeTreeViewAfterCheck);
			this.typeTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.typeTreeView_AfterSelect);
			this.typeTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TypeTreeViewBeforeSelect);
			// 
			// fileTypeDataView
			// 
			this.fileTypeDataView.AllowUserToAddRows = false;
			this.fileTypeDataView.AllowUserToDeleteRows = false;
			this.fileTypeDataView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.fileTypeDataView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.fileTypeDataView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fileTypeDataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.fileTypeDataView.Location = new System.Drawing.Point(140, 0);
			this.fileTypeDataView.Name = "fileTypeDataView";
			this.fileTypeDataView.RowHeadersVisible = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileTypeDataView.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.fileTypeDataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.fileTypeDataView.Size = new System.Drawing.Size(254, 285);
			this.fileTypeDataView.StandardTab = true;
			this.fileTypeDataView.TabIndex = 1;
			this.fileTypeDataView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileTypeDataViewCellValueChanged);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(238, 291);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.OkBtnClick);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(319, 291);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "CANCEL";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.CancelBtnClick);
			// 
			// plusBtn
			// 
			this.plusBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.plusBtn.Location = new System.Drawing.Point(400, 56);
			this.plusBtn.Name = "plusBtn";
			this.plusBtn.Size = new System.Drawing.Size(28, 23);
			this.plusBtn.TabIndex = 4;
			this.plusBtn.Text = "+";
			this.plusBtn.UseVisualStyleBackColor = true;
			this.plusBtn.Click += new System.EventHandler(this.PlusBtnClick);
			// 
			// minusBtn
			// 
			this.minusBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.minusBtn.Location = new System.Drawing.Point(400, 98);
			this.minusBtn.Name = "minusBtn";
			this.minusBtn.Size = new System.Drawing.Size(28, 23);
			this.minusBtn.TabIndex = 5;
			this.minusBtn.Text = "-";
			this.minusBtn.UseVisualStyleBackColor = true;
			this.minusBtn.Click += new System.EventHandler(this.MinusBtnClick);
			// 
			// CustomTypeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(432, 318);
			this.Controls.Add(this.minusBtn);
			this.Controls.Add(this.plusBtn);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.fileTypeDataView);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomTypeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Custom File Type";
			this.Load += new System.EventHandler(this.CustomTypeForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileTypeDataView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * An editor part that fills a drop-down with the names of the files directly in /wpresources. On
 * apply, it stores the selected name in the edited SuperWebPart's Url. SyncChanges does nothing,
 * so the list does not preselect the current Url.
 */
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.IO;
using System.Web;

namespace ITSM.SuperWebPart
{
    /// <summary>
    /// 自定义的编辑对象.
    /// </summary>
    public class TreeWebPart : EditorPart
    {
        public override bool ApplyChanges()
        {
            //应用修改.
            if (ddlTree.SelectedItem != null)
            {
                ((SuperWebPart)WebPartToEdit).Url = ddlTree.SelectedItem.Value;
            }
            return true;

        }

        public override void SyncChanges()
        {

        }
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
           
            // Only top-level files are listed; subfolders are not searched.
            string[] files=Directory.GetFiles(HttpContext.Current.Server.MapPath("/wpresources"));
            for(int i=0;i<files.Length;i++)
            {
                // Only the bare name is added, as both text and value, because SuperWebPart adds
                // the "/wpresources/" prefix itself.
                ddlTree.Items.Add(new FileInfo(files[i]).Name);

            }
        

           
          
        
            
            //添加控件
            Controls.Add(ddlTree);
          
        }


        protected override void RenderChildren(HtmlTextWriter writer)
        {
            

            base.RenderChildren(writer);
        }

        private DropDownList ddlTree = new DropDownList();

     


    }

}

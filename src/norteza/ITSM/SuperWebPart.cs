/*
 * Shows one user control chosen from the /wpresources folder inside a single web part. The
 * personalizable Url holds that control's file name. CreateChildControls loads the file when Url
 * passes a path-segment check, and Render writes only that control. CreateEditorParts supplies a
 * TreeWebPart, which sets Url from a list of the folder's files.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;

namespace ITSM.SuperWebPart
{
    /// <summary>
    /// WebPart的ClassID
    ///聚合很多灵活的控件，通过一个webpart显示出来
    /// </summary>
    [Guid("a90356de-62c4-42d7-9538-e90bbfd1e738")]
    public class SuperWebPart : WebPart, IWebEditable
  {
        /// <summary>
        /// 定义一个用户控件
        /// </summary>
        private UserControl usercontrol;


        #region 添加属性,类型为自定义控件的ID

        /// <summary>
        /// An empty value means no control is loaded and the part renders nothing.
        /// </summary>
        private string _url = string.Empty;

        //用来显示Textbox对象.
        [Category("个性设置"),
        Personalizable(),
        WebBrowsable(true),
        WebDisplayName("请手工输入一个控件文件"),
        WebDescription("只需要文件名就行了")]
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
        #endregion
   
        /// <summary>
        /// 构造器
        /// </summary>
        public SuperWebPart()
        {
        }


        /// <summary>
        /// 创建控件时的描述
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // Clearing after the base call leaves the loaded user control as the only child.
            this.Controls.Clear();

            // When either check fails, usercontrol stays null and Render writes nothing.
            if (Url != string.Empty && IsWithinResourceFolder(Url))
            {
              // Url is appended unchanged, so "sub/a.ascx" loads "/wpresources/sub/a.ascx".
              usercontrol = (UserControl)Page.LoadControl("/wpresources/" + Url);
              Controls.Add(usercontrol);
            }




        }

        /// <summary>
        /// 判断控件路径是否位于 wpresources 目录内
        /// </summary>
        private static bool IsWithinResourceFolder(string url)
        {
            // Both '/' and '\' count as separators, so "a\..\b.ascx" yields the segments "a", ".."
            // and "b.ascx".
            foreach (string segment in url.Split('/', '\\'))
            {
                string trimmed = segment.Trim();
                // A segment of two or more dots fails, even with surrounding spaces, such as "..",
                // " .. " or "...". A single "." passes.
                if (trimmed.Length > 1 && trimmed.Trim('.').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 覆盖渲染
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // This runs CreateChildControls first if it has not run yet, so usercontrol is set
            // before the null check.
            EnsureChildControls();
          
            //写控件.
            if (usercontrol != null)
            {
             
                // Render is overridden without a base call, so only the user control's markup
                // reaches the writer.
                usercontrol.RenderControl(writer);
            }

        }


        /// <summary>
        ///扩展的编辑器控件
        /// </summary>
        /// <returns></returns>
        public override EditorPartCollection CreateEditorParts()
        {
            //新建列表.
            TreeWebPart editorPart = new TreeWebPart();

            //编写ID和标题.
            editorPart.ID = this.ID + "_selectTreeWebpart";
            editorPart.Title = "选择用户控件by demouser";


            //添加自定义的编辑器.

            //要显示列表,绑定属性.
            System.Collections.ArrayList editorParts = new System.Collections.ArrayList();
            // The editor collection holds just this one TreeWebPart.
            editorParts.Add(editorPart);

            //返回自定义的编辑区域.
            return new EditorPartCollection(editorParts);
        }
  }
}

using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    /// <summary>
    /// UIに表示する名前を外部DBから取得し、そこからViewModelタイプを取得するのに必要な情報を想定し作った。
    /// 
    /// ViewModelテンプレート名
    /// ⇒ フォーム用ソースファイル名称（WPF、MageWindow
    /// </summary>
    public class UseCaseItem
    {
        public AppText Name { get; }
        /// <summary>
        /// actual constructor
        /// </summary>
        /// <param name="nameText">path for resource</param>
        public UseCaseItem (AppText nameText)
        {
            Name = nameText;
        }
        /// <summary>
        /// for compatibility
        /// </summary>
        /// <param name="name">name showen directly</param>
        public UseCaseItem(string name)
        {
            Name = new AppText(name);
        }
        /// <summary>
        /// for compatibility
        /// </summary>
        public override string ToString ()
        {
            return Name.ToString();
        }
    }
}

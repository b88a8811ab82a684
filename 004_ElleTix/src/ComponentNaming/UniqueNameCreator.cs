/*
 * Implements the designer's name service. A new component is named after its type plus a number
 * worked out from the numbered names already in the container. A name is accepted only when it
 * starts with a letter, and ValidateName turns a rejected name into an ArgumentException.
 */
using System;
using System.Windows.Forms;
using ElleTix.Db;
using System.ComponentModel.Design.Serialization;

namespace ComponentNaming
{
    /// <summary>
    /// 业务名称服务：CreateName创建控件相关变量名称（确保统一规则）
    /// </summary>
    class UniqueNameCreator : INameCreationService
    {
        public UniqueNameCreator()
        {
        }
        
        public string CreateName(System.ComponentModel.IContainer container, System.Type dataType)
        {
            // Without a container there are no names to compare against, so an empty string is
            // returned.
            if (container == null)
                return string.Empty;
            System.ComponentModel.ComponentCollection components = container.Components;
            // These start values make the first parsed suffix become both the minimum and the
            // maximum.
            int maxNumber = Int32.MinValue, minNumber = Int32.MaxValue;
            int numberCount = 0;
            System.ComponentModel.IComponent component = null;
            for (int j = 0; j < components.Count; j++)
            {
                component = components[j];
                // Only components of exactly this type count, so instances of derived types are
                // skipped.
                if (component == null || component.GetType() != dataType)
                    continue;
                string typeName = component.Site.Name;
                if (typeName == null || !typeName.StartsWith(dataType.Name))
                    continue;
                try
                {
                    // A name equal to the type name leaves an empty suffix. That suffix, or one
                    // that is not a number, makes Parse throw, and the empty catch skips the name.
                    int suffix = Int32.Parse(typeName.Substring(dataType.Name.Length));
                    if (suffix < minNumber)
                        minNumber = suffix;
                    if (suffix > maxNumber)
                        maxNumber = suffix;
                    numberCount++;
                }
                catch (System.Exception) { }
            }
            if (numberCount == 0)
                return dataType.Name + "1";
            // If 1 or lower is taken, the number goes one past the highest; otherwise it is one
            // below the lowest. Example: Button2 and Button3 give Button1, and Button1 and Button4
            // give Button5.
            if (minNumber <= 1)
                return dataType.Name + (maxNumber + 1).ToString();
            return dataType.Name + (minNumber - 1).ToString();
        }
        
        public bool IsValidName(string name)
        {
            bool isValid = false;
            // The name must be non-empty and its first character must be a letter.
            if (String.IsNullOrEmpty(name) == false
                && Char.IsLetter(name, 0) == true
                && name.StartsWith("_") == false)
                isValid = true;
            return isValid;
        }
        
        public void ValidateName(string name)
        {
            if (this.IsValidName(name) == false)
                throw new ArgumentException("NameCreationServiceImp::ValidateName() - Exception: Invalid name: " + name);
        }
    }
}

/*
 * Generates and checks designer names for components. A new name is the type name plus a number
 * picked from the numbered names of that exact type already in the container. A valid name must
 * start with a letter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
namespace NameCreation
{
    class NameCreationService : INameCreationService
    {
        public NameCreationService()
        { }
        public string CreateName(IContainer container, Type dataType)
        {
            if (container == null)
                return String.Empty;

            ComponentCollection components = container.Components;
            // min and max track the numeric suffixes found; count stays zero if no matching name
            // has a parsable suffix.
            int min = int.MaxValue, max = int.MinValue, count = 0;
            for (int index = 0; index < components.Count; index++)
            {
                IComponent component = components[index];
                if (component == null || component.GetType() != dataType)
                    continue;
                string name = component.Site.Name;
                if (!name.StartsWith(dataType.Name))
                    continue;
                // If the rest of the name after the type name is not an integer, int.Parse throws
                // and that name is skipped.
                try
                {
                    int number = int.Parse(name.Substring(dataType.Name.Length));
                    if (number < min)
                        min = number;
                    if (number > max)
                        max = number;
                    count++;
                }
                catch (Exception)
                {
                }
            }

            if (count == 0)
                return dataType.Name + "1";
            // Uses the number just below the lowest one, e.g. Button3 and Button5 give Button2;
            // with Button1 and Button4, min is 1, so max+1 gives Button5.
            if (min > 1)
                return dataType.Name + (min - 1).ToString();
            return dataType.Name + (max + 1).ToString();
        }
        /// <summary>
        /// Rejects null or empty names and names that do not begin with a letter.
        /// </summary>
        public bool IsValidName(string name)
        {
            bool valid = true;

            if (String.IsNullOrEmpty(name)) valid = false;
            else if (name.StartsWith("_"))
                valid = false;
            else if (char.IsLetter(name, 0))
                valid = true;
            else
                valid = false;





            return valid;
        }

        public void ValidateName(string name)
        {
            // Turns a failed IsValidName check into an ArgumentException that carries the name.
            if (!IsValidName(name)) throw new ArgumentException("NameCreationServiceImp::ValidateName() - Exception: Invalid name: " + name);

        }
    }
}

using DataInterfaces.Data;

namespace AlsaTro.Components {
   /// <summary>
   /// rozhraní s metodou implentovatelnou pro převod DataRow do Javascript
   /// </summary>
   public interface spsi_a_executable {
      /// <summary>
      /// Builds the script text using the given parameter values.
      /// </summary>
      string javascript(IDatabaseParameters parameters);
   }
}

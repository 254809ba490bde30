namespace Model.Rastreadoras.AutoTrac
{
   /// <summary>
   /// These names are in a different style from the rest of the model. Renaming them changes the
   /// serialized field names.
   /// </summary>
   public class retBuscarContasRastreadora
   {

        /// <summary>
        /// Código da conta
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// Nome da conta
        /// </summary>
        public string Name { get; set; }
        /// <summary>	
        /// Código da conta associada
        /// </summary>
        public int FamilyNumber { get; set; }
        /// <summary>	
        /// Nome da conta associada	
        /// </summary>
        public string FamilyDescription { get; set; }
        /// <summary>	
        /// Código da conta brastreadora
        /// </summary>
        public int Number { get; set; }
    }
}

namespace Communications
{
	/// <summary>
	/// Une classe qui implemente cette interface permet d'envoyer et recevoir des messages sur une interface physique donnee (RS232, UDP/IP...)
	/// </summary>
	public interface ICommunication
	{
		#region Proprietes

		/// <summary>Timeout de lecture en ms</summary>
		int TimeoutLecture { get; set; }
		
		/// <summary>Timeout d'ecriture en ms</summary>
		int TimeoutEcriture { get; set; }
		
		/// <summary>Indique si l'interface est ouverte ou non</summary>
		bool EstOuverte { get; }

		#endregion

		#region Methodes
		
		/// <summary>Ouvre la ressource de communication</summary>
		/// <returns>True en cas de succes, False sinon</returns>
		bool Ouvrir();
		
		/// <summary>Ferme la ressource de communication</summary>
		/// <returns>True en cas de succes, False sinon</returns>
		bool Fermer();
		
		/// <summary>Purge les buffers d'entree et sortie de la ressource de communication</summary>
		/// <returns>True en cas de succes, False sinon</returns>
		bool PurgeBuffers();

		/// <summary>Envoie une trame d'octets</summary>
		/// <param name="tabBytes">Tableau d'octets a envoyer</param>
		/// <returns>True en cas de succes, False sinon</returns>
		bool EnvoyerTrame(byte[] tabBytes);
		
		/// <summary>Envoie une trame de texte</summary>
		/// <param name="trameTexte">Chaine de texte (ASCII) a envoyer</param>
		/// <returns>True en cas de succes, False sinon</returns>
		bool EnvoyerTrame(string trameTexte);
		
		/// <summary>Lit la reponse a la derniere requete</summary>
		/// <returns>La chaine de la reponse en byte[]</returns>
		byte[] LireReponse();
		
		#endregion
	}
}

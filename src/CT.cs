/*
 * Holds each text the tool's forms show or log as a settable string property with an Indonesian
 * default, in a class derived from Sunny.UI's BaseConfig<CT>. The property names give the purpose
 * and the defaults are the texts themselves, so a name and its default can differ in wording.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The texts the tool's forms show and log.</summary>
    public class CT : BaseConfig<CT>
    {
        /// <summary>
        /// The default tells the user that the process runs in the background and not to close this
        /// window meanwhile.
        /// </summary>
        public string AsyscScraping { get; set; } = "Proses berjalan di latar belakang, jangan tutup jendela ini selama proses berjalan.";
        public string Completed { get; set; } = "Proses selesai.";
        /// <summary>
        /// The default contains the literal word PAGE where a page number belongs.
        /// </summary>
        public string ContinuePage { get; set; } = "Proses dilanjutkan dari halaman PAGE.";
        public string Data { get; set; } = "data";
        public string DetailDataNotFound { get; set; } = "detail data tidak ditemukan";
        public string DuplicateData { get; set; } = "data duplikat";
        public string DupplicateList { get; set; } = "Nama list sudah ada.";
        public string ErrorRequest { get; set; } = "Request Error";
        public string FilterBlockedUrls { get; set; } = "Blokir URL (satu per baris):";
        public string Filters { get; set; } = "Filter";
        public string FinishHeader { get; set; } = "Selesai";
        public string GetDetail { get; set; } = "Ambil Detail";
        public string GetList { get; set; } = "Ambil List";
        public string GoToPage { get; set; } = "Menuju halaman";
        public string InformationHeader { get; set; } = "Informasi";
        /// <summary>
        /// Interrupt and Stop have the same default text.
        /// </summary>
        public string Interrupt { get; set; } = "Stop";
        public string Interval { get; set; } = "Interval";
        public string IsSaveOnlyHasPhone { get; set; } = "Simpan hanya yang punya nomor telepon";
        public string LinkNextPageNotFound { get; set; } = "Link halaman berikutnya tidak ditemukan.";
        public string Login { get; set; } = "Login";
        public string NextPage { get; set; } = "Halaman Berikutnya";
        public string NoResultStop { get; set; } = "Tidak ada hasil, proses berhenti.";
        public string Options { get; set; } = "Opsi";
        public string Password { get; set; } = "Password";
        public string PhoneInitial { get; set; } = "awalan nomor telepon yang diambil, satu per baris";
        /// <summary>
        /// The default contains the literal word LIMIT where the limit belongs.
        /// </summary>
        public string ReachedLimit { get; set; } = "Batas LIMIT data tercapai.";
        public string ReachedLimitList { get; set; } = "Halaman terakhir list tercapai.";
        public string ReachedLimitScroll { get; set; } = "Batas scroll tercapai";
        public string ReachedLimitTarget { get; set; } = "Batas target tercapai";
        public string ReadyToStart { get; set; } = "Siap";
        public string ResetDefault { get; set; } = "Reset Default";
        public string RestartPage { get; set; } = "Proses dimulai dari halaman pertama.";
        public string Seconds { get; set; } = "detik";
        public string SelectListBeforeStart { get; set; } = "Pilih list penyimpanan dulu sebelum memulai proses.";
        /// <summary>
        /// The default asks whether to continue the previous unfinished session, so it reads as a
        /// yes/no question.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "Sesi sebelumnya belum selesai. Lanjutkan sesi tersebut?";
        public string SpecifyListName { get; set; } = "Tentukan nama list.";
        /// <summary>
        /// The default is the word for process, not start.
        /// </summary>
        public string Start { get; set; } = "Proses";
        public string Starting { get; set; } = "Memulai proses";
        public string Stop { get; set; } = "Stop";
        public string StopByUser { get; set; } = "Proses dihentikan oleh pengguna.";
        public string SuggestionHeader { get; set; } = "Saran";
        public string Username { get; set; } = "Username";
        public string WaitingAuthentification { get; set; } = "Menunggu autentikasi...";
        public string WarningStart { get; set; } = "Perhatian";
    }
}

// Stand-in for the robot controller, a device: it loads controller.xml from its folder, which is its
// %SYSTEM%, and holds the logged-on user, the masterships and the EPS units in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS;
using DRAVEVIO.Robotics.Paint.IO.FileServices;

namespace DRAVEVIO.Robotics.Paint.Controller.IRC5
{
	[Flags]
	public enum RobotMode
	{
		Auto = 1
	}

	public enum RestartMode
	{
		Warmstart
	}

	public class Controller
	{
		internal const uint Success = 294912u;
		internal const uint Failure = 3221553153u;

		private readonly string m_System;

		public Controller(string system)
		{
			m_System = Path.GetFullPath(system);
			XElement data = XElement.Load(Path.Combine(m_System, "controller.xml"));
			Host = (string)data.Attribute("Host");
			Mode = (RobotMode)Enum.Parse(typeof(RobotMode), (string)data.Attribute("Mode"));
			OptionsDriveModule = data.Elements("Option").Select(option => option.Value).ToArray();
			Users = data.Elements("User").Select(user => (string)user.Attribute("Name")).ToArray();
			UAS = new UserAuthorizationSystem(data.Elements("User").ToDictionary(user => (string)user.Attribute("Name"), user => (string)user.Attribute("Password")));
			UAS.LogonAsLocal(Users[0], UAS.m_Passwords[Users[0]]);
			EPS = new EPSManager(UAS, data.Elements("Unit").Select(unit => new UnitStatus {
				ID = (uint)unit.Attribute("ID"),
				Status = (Status)Enum.Parse(typeof(Status), (string)unit.Attribute("Status") ?? "0"),
				m_PIN = (int)unit.Attribute("PIN")
			}).ToArray());
		}

		public string Host { get; }

		public RobotMode Mode { get; }

		public string[] OptionsDriveModule { get; }

		public string[] Users { get; }

		public UserAuthorizationSystem UAS { get; }

		public Mastership Rapid { get; } = new Mastership();

		public Mastership Configuration { get; } = new Mastership();

		public EPSManager EPS { get; }

		public FileService FileServices { get; } = new FileService();

		public static bool HasOption(string[] options, string option)
		{
			return Array.IndexOf(options, option) >= 0;
		}

		public string TranslatePath(string path)
		{
			return path.Replace("%SYSTEM%", m_System);
		}

		/// <summary>
		/// Needs both masterships and ends them.
		/// </summary>
		public uint ResetController(RestartMode mode)
		{
			if (!Rapid.IsMaster || !Configuration.IsMaster) {
				return Failure;
			}
			Rapid.ReleaseMaster();
			Configuration.ReleaseMaster();
			EPS.Warmstart();
			return Success;
		}
	}

	public class Mastership
	{
		public bool IsMaster { get; private set; }

		public uint RequestMaster()
		{
			IsMaster = true;
			return Controller.Success;
		}

		public uint ReleaseMaster()
		{
			IsMaster = false;
			return Controller.Success;
		}
	}

	public class UserAuthorizationSystem
	{
		internal readonly Dictionary<string, string> m_Passwords;

		internal UserAuthorizationSystem(Dictionary<string, string> passwords)
		{
			m_Passwords = passwords;
		}

		public string User { get; private set; }

		public string Password { get; private set; }

		public uint LogoffUser()
		{
			if (User == null) {
				return Controller.Failure;
			}
			User = Password = null;
			return Controller.Success;
		}

		public uint LogonAsLocal(string user, string password)
		{
			string known;
			if (!m_Passwords.TryGetValue(user, out known) || known != password) {
				return Controller.Failure;
			}
			User = user;
			Password = password;
			return Controller.Success;
		}

		public uint LogonAsRemote(string user, string password)
		{
			return LogonAsLocal(user, password);
		}
	}
}

namespace DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS
{
	[Flags]
	public enum Status
	{
		IOMaskPinError = 1
	}

	public class UnitStatus
	{
		internal int m_PIN;
		internal bool m_Activated;

		public uint ID { get; internal set; }

		public Status Status { get; internal set; }
	}

	public class EPSManager
	{
		private readonly UserAuthorizationSystem m_UAS;
		private readonly UnitStatus[] m_Units;

		internal EPSManager(UserAuthorizationSystem uas, UnitStatus[] units)
		{
			m_UAS = uas;
			m_Units = units;
		}

		public UnitStatus[] GetStatus()
		{
			return m_Units;
		}

		/// <summary>
		/// Needs a user logged on and the unit's PIN; the unit's error clears at the next warm start.
		/// </summary>
		public uint Activate(uint id, int pin)
		{
			UnitStatus unit = m_Units.FirstOrDefault(u => u.ID == id);
			if (m_UAS.User == null || unit == null || unit.m_PIN != pin) {
				return Controller.Failure;
			}
			unit.m_Activated = true;
			return Controller.Success;
		}

		internal void Warmstart()
		{
			foreach (UnitStatus unit in m_Units.Where(u => u.m_Activated)) {
				unit.Status &= ~Status.IOMaskPinError;
				unit.m_Activated = false;
			}
		}
	}
}

namespace DRAVEVIO.Robotics.Paint.IO.FileServices
{
	public class FileService
	{
		/// <summary>
		/// Throws when the file is missing.
		/// </summary>
		public byte[] GetBytes(string path)
		{
			return File.ReadAllBytes(path);
		}
	}
}

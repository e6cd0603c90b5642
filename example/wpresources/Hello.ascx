<p>Hello from wpresources/Hello.ascx</p>

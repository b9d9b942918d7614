<%@ Page Language="C#" Inherits="Evvizo.Framework.CustomControls.Example.Default" %>
<%@ Register TagPrefix="evv" Namespace="Evvizo.Framework.CustomControls" Assembly="Evvizo.Framework.CustomControls" %>
<!DOCTYPE html>
<html>
<head><title>RollOverButton</title></head>
<body>
<form id="form1" runat="server">
  <evv:RollOverButton ID="btnGuardar" runat="server" Text="Guardar" EnableRollOverEfect="true"
    LeftImgSrc="img/blank.png?izq" LeftImgOverSrc="img/blank.png?izq-over"
    CenterImgSrc="img/blank.png?centro" CenterImgOverSrc="img/blank.png?centro-over"
    RightImgSrc="img/blank.png?der" RightImgOverSrc="img/blank.png?der-over"
    onmouseenter="rollOver(this)" onmouseleave="rollOver(this)" />
  <evv:RollOverButton ID="btnVer" runat="server" Text="Ver" EnableRollOverEfect="true"
    LeftImgSrc="img/blank.png?izq" CenterImgSrc="img/blank.png?centro" RightImgSrc="img/blank.png?der" />
  <asp:Label ID="lblClicks" runat="server" />
</form>
</body>
</html>
